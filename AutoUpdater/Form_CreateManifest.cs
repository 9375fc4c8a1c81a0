/*
 * Builds manifest XML for a chosen program and build from a grid of file names and access levels.
 * The user picks source and output folders, a program and then a build. "Get Manifest" fills a
 * Manifest object from those choices, hands it the form through GetFilesAndDirectories and enables
 * Create. Create writes the grid into an XML file and then calls CreateManifestFile. Each finished
 * cell edit also rewrites the whole grid into a separate XML file in the working directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using AutoUpdater.Classes;

namespace AutoUpdater
{
    public partial class Form_CreateManifest : Form
    {
        public Form_CreateManifest()
        {
            InitializeComponent();
            // Filling the program list lets a selection fire SelectedValueChanged, which then
            // fills the build list.
            SupportedGames.PopulatePrograms(comboBox_CreateManifest_SelectedProgram);
        }

        private void buttonCreateManifest_SelectSourceFolder_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked, so whatever SelectedPath holds afterwards is
            // copied, even after Cancel. Both browse buttons share this one dialog, so its last
            // selection carries over between them.
            folderBrowserDialog1.ShowDialog();
            textBoxCreateManifest_SourceFolderPath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonCreateManifest_SelectOutputFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            textBoxCreateManifest_OutputFolderPath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonCreateManifest_Create_Click(object sender, EventArgs e)
        {
            Manifest manifest = new Manifest();

            // SET: Params
            manifest.sourceDirectoryPath = textBoxCreateManifest_SourceFolderPath.Text;
            manifest.outputFilePath = textBoxCreateManifest_OutputFolderPath.Text;

            // SET: Output Filename
            if (comboBox_CreateManifest_SelectedProgram.Text.Equals("EverQuest 2"))
                manifest.outputFileName = "EQ2Manifest.xml";

            else if (comboBox_CreateManifest_SelectedProgram.Text.Equals("EVE Online"))
                manifest.outputFileName = "EVEManifest.xml";

            // ACTION: Save changes in DataGrid
            if (dataGridViewCreateManifest.Rows.Count > 0)
            {
                XDocument xdoc = new XDocument(new XElement("Manifest"));

                for (int i = 0; i < dataGridViewCreateManifest.Rows.Count; i++)
                {
                    // Rows whose first cell is "5" are left out of this file. Every row needs a
                    // non-null first cell, or ToString throws.
                    if (dataGridViewCreateManifest.Rows[i].Cells[0].Value.ToString() != "5")
                    {
                        XElement xmlManifestChanges = new XElement("FileInfo");
                        xmlManifestChanges.Add(new XElement("filename", dataGridViewCreateManifest.Rows[i].Cells[1].Value));
                        xmlManifestChanges.Add(new XElement("minimum_required_access_level", dataGridViewCreateManifest.Rows[i].Cells[0].Value));

                        xdoc.Element("Manifest").Add(xmlManifestChanges);
                    }
                }

                try
                {
                    // CreateDirectory does nothing for folders that already exist, so these calls
                    // just make sure each level of the path is present.
                    Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/");
                    Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/");
                    Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Access Level Manifests/");
                    //  SET: <program>
                    Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/" + "ZaldeVik/" + "Auto Updater/"
                                              + "Access Level Manifests/" + Program.createmanifest_myprogram + "/");
                    //  SET: <build>
                    Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/" + "ZaldeVik/" + "Auto Updater/"
                                              + "Access Level Manifests/" + Program.createmanifest_myprogram + "/" +
                                              Program.createmanifest_mybuild + "/");

                    // ACTION: Save file
                    xdoc.Save(URL.CreateManifest(Program.createmanifest_myprogram, Program.createmanifest_mybuild));
                }
                catch (Exception ex)
                {
                    // Returning here means CreateManifestFile is not called after a failed save.
                    Debug.WriteLine(ex);
                    MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK);
                    return;
                }
            }

            // This runs even when the grid has no rows and no XML was written above.
            manifest.CreateManifestFile(this);
        }

        private void buttonCreateManifest_GetManifest_Click(object sender, EventArgs e)
        {
            Manifest manifest = new Manifest();

            if (buttonCreateManifest_GetManifest.Text == "Get Manifest")
            {
                // A program and a build must both be selected; otherwise nothing happens beyond a
                // debug line.
                if (comboBox_CreateManifest_SelectedProgram.Text.Length == 0
                    || comboBox_CreateManifest_SelectedBuild.Text.Length == 0)
                {
                    Debug.WriteLine("Return");
                    return;
                }

                // SET: Params
                manifest.sourceDirectoryPath = textBoxCreateManifest_SourceFolderPath.Text;
                manifest.outputFilePath = textBoxCreateManifest_OutputFolderPath.Text;

                // SET: Output Filename
                if (comboBox_CreateManifest_SelectedProgram.Text.Equals("EverQuest 2"))
                    manifest.outputFileName = "EQ2Manifest.xml";

                else if (comboBox_CreateManifest_SelectedProgram.Text.Equals("EVE Online"))
                    manifest.outputFileName = "EVEManifest.xml";

                manifest.GetFilesAndDirectories(this);
                // Create starts disabled and is enabled only here, after GetFilesAndDirectories
                // returns.
                buttonCreateManifest_Create.Enabled = true;
            }
        }

        private void comboBox_CreateManifest_SelectedProgram_SelectedValueChanged(object sender, EventArgs e)
        {
            SupportedGames.PopulateBuild(comboBox_CreateManifest_SelectedProgram, comboBox_CreateManifest_SelectedBuild);
        }

        private void dataGridViewCreateManifest_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Console.WriteLine("New Value: " + dataGridViewCreateManifest.CurrentCell.Value.ToString() + " FileName: " +
                              dataGridViewCreateManifest.CurrentRow.Cells[1].Value.ToString());

            // xml Start
            XDocument xdoc = new XDocument();
            // This file uses a different root and stores values as attributes, not child elements.
            // Unlike Create, it keeps rows whose level is "5".
            xdoc.Add(new XElement("Manifest_Membership_Level"));

            for (int x = 0; x < dataGridViewCreateManifest.RowCount; x++)
            {
                xdoc.Element("Manifest_Membership_Level").Add(
                    new XElement("FileInfo", new XAttribute("filename", dataGridViewCreateManifest.Rows[x].Cells[1].Value.ToString()),
                        new XAttribute("minimum_required_access_level",
                            dataGridViewCreateManifest.Rows[x].Cells[0].Value.ToString())));
            }

            // The name is relative, so it lands in the current working directory. For example,
            // "EverQuest 2" with build B gives "ManifestMinimumRequiredAccessLevel_EverQuest
            // 2_B.xml".
            xdoc.Save(string.Format("ManifestMinimumRequiredAccessLevel_" + comboBox_CreateManifest_SelectedProgram.Text + "_" + comboBox_CreateManifest_SelectedBuild.Text + ".xml"));
        }

        private void Form_CreateManifest_Load(object sender, EventArgs e)
        {
            // Create is disabled again on load, so it can't run before Get Manifest.
            buttonCreateManifest_Create.Enabled = false;
        }
    }
}
