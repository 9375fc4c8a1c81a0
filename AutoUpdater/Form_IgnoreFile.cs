/*
 * Lets the user pick a program and build, load a file list for that pair into the grid, and save
 * the flags chosen per file as an XML manifest. The Get Manifest click stores the chosen program
 * and build in static fields on Program. It then hands this form to AutoUpdater.Process_IgnoreFile
 * on a background thread. The save handler reads those stored values, not the combo boxes' current
 * text, so a load must come before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using AutoUpdater.Classes;
using System.Xml.Linq;
using System.IO;

namespace AutoUpdater
{
    public class Form_IgnoreFile : Form
    {
        public System.Windows.Forms.Button buttonIgnore_GetManifest;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboBox_IgnoreFile_SelectedBuild;
        public System.Windows.Forms.ComboBox comboBox_IgnoreFile_SelectedProgram;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dataGridViewIgnoreFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_IgnoreFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_DoNotOverwrite;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileName;
        public System.Windows.Forms.Button buttonIgnoreFile_SaveChanges;
        private System.ComponentModel.IContainer components = null;

        public Form_IgnoreFile()
        {
            InitializeComponent();
            SupportedGames.PopulatePrograms(this.comboBox_IgnoreFile_SelectedProgram);
        }

        private void buttonIgnore_GetManifest_Click(object sender, EventArgs e)
        {
            // The handler acts only while the button reads "Get Manifest"; with any other text a
            // click does nothing.
            if (this.buttonIgnore_GetManifest.Text == "Get Manifest")
            {
                // Both a program and a build must be chosen, or no thread starts.
                if (this.comboBox_IgnoreFile_SelectedProgram.Text.Length == 0 || this.comboBox_IgnoreFile_SelectedBuild.Text.Length == 0)
                {
                    Debug.WriteLine("Return");
                    return;
                }

                // Stored statically so a later save writes to this program and build folder even
                // if the combo boxes change afterwards.
                Program.ignorefile_myprogram = this.comboBox_IgnoreFile_SelectedProgram.Text;
                Program.ignorefile_mybuild = this.comboBox_IgnoreFile_SelectedBuild.Text;

                Thread thread = new Thread(() =>
                {
                    // A background thread does not keep the process alive if the app exits while
                    // it is still running.
                    Thread.CurrentThread.IsBackground = true;
                    Thread.CurrentThread.Name = "thread_process_ignorefile";
                    AutoUpdater.Process_IgnoreFile(this);
                });
                thread.Start();
            }
        }

        private void comboBox_IgnoreFile_SelectedProgram_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the build list each time the program selection changes.
            SupportedGames.PopulateBuild(this.comboBox_IgnoreFile_SelectedProgram, this.comboBox_IgnoreFile_SelectedBuild);
        }

        private void buttonIgnoreFile_SaveChanges_Click(object sender, EventArgs e)
        {
            // Starts from an empty root, so the saved file holds only rows flagged true and
            // replaces any earlier manifest content.
            var xDocument = new XDocument(new XElement("Manifest"));

            for (int i = 0; i < dataGridViewIgnoreFile.Rows.Count; i++)
            {
                // The ignore flag wins: a row with both columns "true" gives one FileInfo carrying
                // ignore=1 and no donotoverwrite element. The cells are compared as the strings
                // "true" and "false" that the combo columns offer.
                if (dataGridViewIgnoreFile.Rows[i].Cells[0].Value.ToString() == "true")
                {
                    XElement ignore = new XElement("FileInfo");
                    ignore.Add(new XElement("filename", dataGridViewIgnoreFile.Rows[i].Cells[2].Value));
                    ignore.Add(new XElement("ignore", "1"));
                    xDocument.Element("Manifest").Add(ignore);
                }
                else if (dataGridViewIgnoreFile.Rows[i].Cells[1].Value.ToString() == "true")
                {
                    XElement ignore = new XElement("FileInfo");
                    ignore.Add(new XElement("filename", dataGridViewIgnoreFile.Rows[i].Cells[2].Value));
                    ignore.Add(new XElement("donotoverwrite", "1"));
                    xDocument.Element("Manifest").Add(ignore);
                }
            }

            try
            {
                // Creates each level of the folder chain for this program and build.
                // Directory.CreateDirectory does nothing for a folder that already exists.
                Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/");
                Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/");
                Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Ignore Manifests/");
                Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Ignore Manifests/" + Program.ignorefile_myprogram + "/");
                Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Ignore Manifests/" + Program.ignorefile_myprogram + "/" + Program.ignorefile_mybuild + "/");
                xDocument.Save(URL.IgnoreManifest(Program.ignorefile_myprogram, Program.ignorefile_mybuild));
            }
            catch (Exception ex)
            {
                // Any directory or save failure is logged and shown to the user, not rethrown.
                Debug.WriteLine(ex);
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the grid columns in this order: index 0 ignore, 1 do-not-overwrite, 2 file name.
        /// The save handler reads cells by these indexes, so reordering them changes what gets
        /// saved.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonIgnore_GetManifest = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_IgnoreFile_SelectedBuild = new System.Windows.Forms.ComboBox();
            this.comboBox_IgnoreFile_SelectedProgram = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewIgnoreFile = new System.Windows.Forms.DataGridView();
            this.Column_IgnoreFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_DoNotOverwrite = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonIgnoreFile_SaveChanges = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIgnoreFile)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonIgnore_GetManifest
            // 
            this.buttonIgnore_GetManifest.Location = new System.Drawing.Point(360, 6);
            this.buttonIgnore_GetManifest.Name = "buttonIgnore_GetManifest";
            this.buttonIgnore_GetManifest.Size = new System.Drawing.Size(90, 23);
            this.buttonIgnore_GetManifest.TabIndex = 9;
            this.buttonIgnore_GetManifest.Text = "Get Manifest";
            this.buttonIgnore_GetManifest.UseVisualStyleBackColor = true;
            this.buttonIgnore_GetManifest.Click += new System.EventHandler(this.buttonIgnore_GetManifest_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(187, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Build:";
            // 
            // comboBox_IgnoreFile_SelectedBuild
            // 
            this.comboBox_IgnoreFile_SelectedBuild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IgnoreFile_SelectedBuild.FormattingEnabled = true;
            this.comboBox_IgnoreFile_SelectedBuild.Location = new System.Drawing.Point(234, 8);
            this.comboBox_IgnoreFile_SelectedBuild.Name = "comboBox_IgnoreFile_SelectedBuild";
            this.comboBox_IgnoreFile_SelectedBuild.Size = new System.Drawing.Size(100, 21);
            this.comboBox_IgnoreFile_SelectedBuild.TabIndex = 7;
            // 
            // comboBox_IgnoreFile_SelectedProgram
            // 
            this.comboBox_IgnoreFile_SelectedProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IgnoreFile_SelectedProgram.FormattingEnabled = true;
            this.comboBox_IgnoreFile_SelectedProgram.Location = new System.Drawing.Point(81, 8);
            this.comboBox_IgnoreFile_SelectedProgram.Name = "comboBox_IgnoreFile_SelectedProgram";
            this.comboBox_IgnoreFile_SelectedProgram.Size = new System.Drawing.Size(100, 21);
            this.comboBox_IgnoreFile_SelectedProgram.TabIndex = 6;
            this.comboBox_IgnoreFile_SelectedProgram.SelectedValueChanged += new System.EventHandler(this.comboBox_IgnoreFile_SelectedProgram_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Program:";
            // 
            // dataGridViewIgnoreFile
            // 
            this.dataGridViewIgnoreFile.AllowUserToAddRows = false;
            this.dataGridViewIgnoreFile.AllowUserToDeleteRows = false;
            this.dataGridViewIgnoreFile.AllowUserToResizeColumns = false;
            this.dataGridViewIgnoreFile.AllowUserToResizeRows = false;
            this.dataGridViewIgnoreFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIgnoreFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_IgnoreFile,
            this.Column_DoNotOverwrite,
            this.Column_FileName});
            this.dataGridViewIgnoreFile.Location = new System.Drawing.Point(12, 35);
            this.dataGridViewIgnoreFile.MultiSelect = false;
            this.dataGridViewIgnoreFile.Name = "dataGridViewIgnoreFile";
            this.dataGridViewIgnoreFile.RowHeadersVisible = false;
            this.dataGridViewIgnoreFile.Size = new System.Drawing.Size(776, 403);
            this.dataGridViewIgnoreFile.TabIndex = 10;
            // 
            // Column_IgnoreFile
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_IgnoreFile.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_IgnoreFile.Frozen = true;
            this.Column_IgnoreFile.HeaderText = "Ignore File";
            this.Column_IgnoreFile.Items.AddRange(new object[] {
            "true",
            "false"});
            this.Column_IgnoreFile.Name = "Column_IgnoreFile";
            // 
            // Column_DoNotOverwrite
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_DoNotOverwrite.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_DoNotOverwrite.Frozen = true;
            this.Column_DoNotOverwrite.HeaderText = "Do Not Overwrite";
            this.Column_DoNotOverwrite.Items.AddRange(new object[] {
            "true",
            "false"});
            this.Column_DoNotOverwrite.Name = "Column_DoNotOverwrite";
            // 
            // Column_FileName
            // 
            this.Column_FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_FileName.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_FileName.HeaderText = "File Name";
            this.Column_FileName.MinimumWidth = 572;
            this.Column_FileName.Name = "Column_FileName";
            this.Column_FileName.ReadOnly = true;
            this.Column_FileName.Width = 572;
            // 
            // buttonIgnoreFile_SaveChanges
            // 
            this.buttonIgnoreFile_SaveChanges.Location = new System.Drawing.Point(698, 6);
            this.buttonIgnoreFile_SaveChanges.Name = "buttonIgnoreFile_SaveChanges";
            this.buttonIgnoreFile_SaveChanges.Size = new System.Drawing.Size(90, 23);
            this.buttonIgnoreFile_SaveChanges.TabIndex = 11;
            this.buttonIgnoreFile_SaveChanges.Text = "Save Changes";
            this.buttonIgnoreFile_SaveChanges.UseVisualStyleBackColor = true;
            this.buttonIgnoreFile_SaveChanges.Visible = false;
            this.buttonIgnoreFile_SaveChanges.Click += new System.EventHandler(this.buttonIgnoreFile_SaveChanges_Click);
            // 
            // Form_IgnoreFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.buttonIgnoreFile_SaveChanges);
            this.Controls.Add(this.dataGridViewIgnoreFile);
            this.Controls.Add(this.buttonIgnore_GetManifest);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_IgnoreFile_SelectedBuild);
            this.Controls.Add(this.comboBox_IgnoreFile_SelectedProgram);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_IgnoreFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Ignore File";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIgnoreFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
