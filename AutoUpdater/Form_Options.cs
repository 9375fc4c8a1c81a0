/*
 * Shows three option checkboxes and keeps them, the static flags on Form_Main and a Settings.xml
 * file under InnerspaceInfo.Directory() in step. The constructor builds the controls and wires
 * each CheckedChanged handler. LoadOptions then reads the file into Form_Main's flags and ticks
 * the boxes to match. Any later toggle rewrites the whole file from all three boxes, then copies
 * the changed box into its Form_Main flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AutoUpdater.Classes;

namespace AutoUpdater
{
    public class Form_Options : Form
    {
        /// <summary>
        /// Public, unlike the other two boxes, so code outside this form can read or set the
        /// developer-mode box.
        /// </summary>
        public CheckBox checkBoxOptions_DeveloperMode;
        private CheckBox checkBoxOptions_FullLogging;
        private CheckBox checkBoxOptions_CheckForUpdatesOnStartup;
        private IContainer components = null;

        public Form_Options()
        {
            InitializeComponent();

            LoadOptions();
        }

        private void checkBoxOptions_DeveloperMode_CheckedChanged(object sender, EventArgs e)
        {
            // SaveOptions writes all three boxes, not just this one, so the file always holds a
            // complete set of keys.
            SaveOptions();
            Form_Main.DeveloperMode = checkBoxOptions_DeveloperMode.Checked;
        }

        private void checkBoxOptions_FullLogging_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
            Form_Main.FullLoggingMode = checkBoxOptions_FullLogging.Checked;
        }

        private void checkBoxOptions_CheckForUpdatesOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
            Form_Main.CheckForUpdatesOnStartup = checkBoxOptions_CheckForUpdatesOnStartup.Checked;
        }

        /// <summary>
        /// Builds a fresh document on each call, so the file is replaced rather than merged. A bool
        /// stored in an XElement becomes the text true or false, which Convert.ToBoolean in
        /// LoadOptions reads back. CreateDirectory does nothing when a folder already exists.
        /// </summary>
        private void SaveOptions()
        {
            var Config = new XDocument();

            Config.Add(new XElement("Config"));

            Config.Element("Config").Add(new XElement("Developer_Mode",            checkBoxOptions_DeveloperMode.Checked)); 
            Config.Element("Config").Add(new XElement("Full_Logging",              checkBoxOptions_FullLogging.Checked));
            Config.Element("Config").Add(new XElement("CheckUpdatesOnStartup",     checkBoxOptions_CheckForUpdatesOnStartup.Checked));

            System.IO.Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/");
            System.IO.Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/");
            System.IO.Directory.CreateDirectory(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Configuration/");

            Config.Save(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Configuration/Settings.xml");
        }

        private void LoadOptions()
        {
            // With no saved file, Form_Main's flags and the designer defaults stay as they are.
            if (!System.IO.File.Exists(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Configuration/Settings.xml"))
            {
                return;
            }

            var Config = XDocument.Load(InnerspaceInfo.Directory() + "/Scripts/ZaldeVik/Auto Updater/Configuration/Settings.xml");

            // Each key is read only if present, so a file missing an element leaves that flag
            // unchanged; text other than true/false makes Convert.ToBoolean throw.
            if (Config.Elements("Config").Elements("Developer_Mode").Any())
            {
                Form_Main.DeveloperMode = Convert.ToBoolean(Config.Element("Config").Element("Developer_Mode").Value);
            }

            if (Config.Elements("Config").Elements("Full_Logging").Any())
            {
                Form_Main.FullLoggingMode = Convert.ToBoolean(Config.Element("Config").Element("Full_Logging").Value);
            }

            if (Config.Elements("Config").Elements("CheckUpdatesOnStartup").Any())
            {
                Form_Main.CheckForUpdatesOnStartup = Convert.ToBoolean(Config.Element("Config").Element("CheckUpdatesOnStartup").Value);
            }

            // A box is changed only when its flag differs from the designer default (developer and
            // logging unchecked, startup check ticked). The handlers are already wired, so each
            // change fires its CheckedChanged handler, which rewrites Settings.xml from the boxes
            // as they stand at that moment.
            if (Form_Main.DeveloperMode)
            {
                checkBoxOptions_DeveloperMode.Checked = true;
                checkBoxOptions_DeveloperMode.Refresh();
            }

            if (Form_Main.FullLoggingMode)
            {
                checkBoxOptions_FullLogging.Checked = true;
                checkBoxOptions_FullLogging.Refresh();
            }

            if (!Form_Main.CheckForUpdatesOnStartup)
            {
                checkBoxOptions_CheckForUpdatesOnStartup.Checked = false;
                checkBoxOptions_CheckForUpdatesOnStartup.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxOptions_DeveloperMode = new System.Windows.Forms.CheckBox();
            this.checkBoxOptions_FullLogging = new System.Windows.Forms.CheckBox();
            this.checkBoxOptions_CheckForUpdatesOnStartup = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxOptions_DeveloperMode
            // 
            this.checkBoxOptions_DeveloperMode.AutoSize = true;
            this.checkBoxOptions_DeveloperMode.Location = new System.Drawing.Point(13, 13);
            this.checkBoxOptions_DeveloperMode.Name = "checkBoxOptions_DeveloperMode";
            this.checkBoxOptions_DeveloperMode.Size = new System.Drawing.Size(484, 17);
            this.checkBoxOptions_DeveloperMode.TabIndex = 0;
            this.checkBoxOptions_DeveloperMode.Text = "Developer Mode - Disables the downloading of files. Everything else functions as " +
    "it does normally.";
            this.checkBoxOptions_DeveloperMode.UseVisualStyleBackColor = true;
            this.checkBoxOptions_DeveloperMode.CheckedChanged += new System.EventHandler(this.checkBoxOptions_DeveloperMode_CheckedChanged);
            // 
            // checkBoxOptions_FullLogging
            // 
            this.checkBoxOptions_FullLogging.AutoSize = true;
            this.checkBoxOptions_FullLogging.Location = new System.Drawing.Point(13, 37);
            this.checkBoxOptions_FullLogging.Name = "checkBoxOptions_FullLogging";
            this.checkBoxOptions_FullLogging.Size = new System.Drawing.Size(496, 17);
            this.checkBoxOptions_FullLogging.TabIndex = 1;
            this.checkBoxOptions_FullLogging.Text = "Enable Logging (Full) - After patching a text file will be created with the conte" +
    "nts of the status listbox.";
            this.checkBoxOptions_FullLogging.UseVisualStyleBackColor = true;
            this.checkBoxOptions_FullLogging.CheckedChanged += new System.EventHandler(this.checkBoxOptions_FullLogging_CheckedChanged);
            // 
            // checkBoxOptions_CheckForUpdatesOnStartup
            // 
            this.checkBoxOptions_CheckForUpdatesOnStartup.AutoSize = true;
            this.checkBoxOptions_CheckForUpdatesOnStartup.Checked = true;
            this.checkBoxOptions_CheckForUpdatesOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOptions_CheckForUpdatesOnStartup.Location = new System.Drawing.Point(13, 60);
            this.checkBoxOptions_CheckForUpdatesOnStartup.Name = "checkBoxOptions_CheckForUpdatesOnStartup";
            this.checkBoxOptions_CheckForUpdatesOnStartup.Size = new System.Drawing.Size(170, 17);
            this.checkBoxOptions_CheckForUpdatesOnStartup.TabIndex = 3;
            this.checkBoxOptions_CheckForUpdatesOnStartup.Text = "Check For Updates on Startup";
            this.checkBoxOptions_CheckForUpdatesOnStartup.UseVisualStyleBackColor = true;
            this.checkBoxOptions_CheckForUpdatesOnStartup.CheckedChanged += new System.EventHandler(this.checkBoxOptions_CheckForUpdatesOnStartup_CheckedChanged);
            // 
            // Form_Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 88);
            this.Controls.Add(this.checkBoxOptions_CheckForUpdatesOnStartup);
            this.Controls.Add(this.checkBoxOptions_FullLogging);
            this.Controls.Add(this.checkBoxOptions_DeveloperMode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Options";
            this.ShowIcon = false;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
