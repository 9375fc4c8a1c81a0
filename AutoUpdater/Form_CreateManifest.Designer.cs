namespace AutoUpdater
{
    partial class Form_CreateManifest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonCreateManifest_SelectSourceFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCreateManifest_SourceFolderPath = new System.Windows.Forms.TextBox();
            this.textBoxCreateManifest_OutputFolderPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCreateManifest_SelectOutputFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_CreateManifest_SelectedProgram = new System.Windows.Forms.ComboBox();
            this.buttonCreateManifest_Create = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.labelCreateManifest_Status = new System.Windows.Forms.Label();
            this.buttonCreateManifest_GetManifest = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_CreateManifest_SelectedBuild = new System.Windows.Forms.ComboBox();
            this.dataGridViewCreateManifest = new System.Windows.Forms.DataGridView();
            this.Column_RequiredMinimumAccessLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCreateManifest)).BeginInit();
            this.SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // buttonCreateManifest_SelectSourceFolder
            // 
            this.buttonCreateManifest_SelectSourceFolder.Location = new System.Drawing.Point(759, 19);
            this.buttonCreateManifest_SelectSourceFolder.Name = "buttonCreateManifest_SelectSourceFolder";
            this.buttonCreateManifest_SelectSourceFolder.Size = new System.Drawing.Size(28, 23);
            this.buttonCreateManifest_SelectSourceFolder.TabIndex = 1;
            this.buttonCreateManifest_SelectSourceFolder.Text = "...";
            this.buttonCreateManifest_SelectSourceFolder.UseVisualStyleBackColor = true;
            this.buttonCreateManifest_SelectSourceFolder.Click += new System.EventHandler(this.buttonCreateManifest_SelectSourceFolder_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Source Folder:";
            // 
            // textBoxCreateManifest_SourceFolderPath
            // 
            this.textBoxCreateManifest_SourceFolderPath.Location = new System.Drawing.Point(93, 21);
            this.textBoxCreateManifest_SourceFolderPath.Name = "textBoxCreateManifest_SourceFolderPath";
            this.textBoxCreateManifest_SourceFolderPath.Size = new System.Drawing.Size(660, 20);
            this.textBoxCreateManifest_SourceFolderPath.TabIndex = 3;
            this.textBoxCreateManifest_SourceFolderPath.Text = "D:\\InnerSpace\\.NET Programs\\ZaldeVik\\SVN\\EverQuest 2\\svn.eq2.privatetest";
            // 
            // textBoxCreateManifest_OutputFolderPath
            // 
            this.textBoxCreateManifest_OutputFolderPath.Location = new System.Drawing.Point(93, 60);
            this.textBoxCreateManifest_OutputFolderPath.Name = "textBoxCreateManifest_OutputFolderPath";
            this.textBoxCreateManifest_OutputFolderPath.Size = new System.Drawing.Size(660, 20);
            this.textBoxCreateManifest_OutputFolderPath.TabIndex = 6;
            this.textBoxCreateManifest_OutputFolderPath.Text = "D:\\InnerSpace\\.NET Programs\\ZaldeVik\\SVN\\EverQuest 2\\svn.eq2.privatetest\\Manifest" +
    "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Output Folder:";
            // 
            // buttonCreateManifest_SelectOutputFolder
            // 
            this.buttonCreateManifest_SelectOutputFolder.Location = new System.Drawing.Point(759, 58);
            this.buttonCreateManifest_SelectOutputFolder.Name = "buttonCreateManifest_SelectOutputFolder";
            this.buttonCreateManifest_SelectOutputFolder.Size = new System.Drawing.Size(28, 23);
            this.buttonCreateManifest_SelectOutputFolder.TabIndex = 4;
            this.buttonCreateManifest_SelectOutputFolder.Text = "...";
            this.buttonCreateManifest_SelectOutputFolder.UseVisualStyleBackColor = true;
            this.buttonCreateManifest_SelectOutputFolder.Click += new System.EventHandler(this.buttonCreateManifest_SelectOutputFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Program:";
            // 
            // comboBox_CreateManifest_SelectedProgram
            // 
            this.comboBox_CreateManifest_SelectedProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CreateManifest_SelectedProgram.FormattingEnabled = true;
            this.comboBox_CreateManifest_SelectedProgram.Location = new System.Drawing.Point(66, 101);
            this.comboBox_CreateManifest_SelectedProgram.Name = "comboBox_CreateManifest_SelectedProgram";
            this.comboBox_CreateManifest_SelectedProgram.Size = new System.Drawing.Size(100, 21);
            this.comboBox_CreateManifest_SelectedProgram.TabIndex = 9;
            this.comboBox_CreateManifest_SelectedProgram.SelectedValueChanged += new System.EventHandler(this.comboBox_CreateManifest_SelectedProgram_SelectedValueChanged);
            // 
            // buttonCreateManifest_Create
            // 
            this.buttonCreateManifest_Create.Enabled = false;
            this.buttonCreateManifest_Create.Location = new System.Drawing.Point(463, 101);
            this.buttonCreateManifest_Create.Name = "buttonCreateManifest_Create";
            this.buttonCreateManifest_Create.Size = new System.Drawing.Size(75, 23);
            this.buttonCreateManifest_Create.TabIndex = 10;
            this.buttonCreateManifest_Create.Text = "Create";
            this.buttonCreateManifest_Create.UseVisualStyleBackColor = true;
            this.buttonCreateManifest_Create.Click += new System.EventHandler(this.buttonCreateManifest_Create_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(566, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Status:";
            // 
            // labelCreateManifest_Status
            // 
            this.labelCreateManifest_Status.AutoSize = true;
            this.labelCreateManifest_Status.Location = new System.Drawing.Point(612, 106);
            this.labelCreateManifest_Status.Name = "labelCreateManifest_Status";
            this.labelCreateManifest_Status.Size = new System.Drawing.Size(41, 13);
            this.labelCreateManifest_Status.TabIndex = 12;
            this.labelCreateManifest_Status.Text = "Ready!";
            // 
            // buttonCreateManifest_GetManifest
            // 
            this.buttonCreateManifest_GetManifest.Location = new System.Drawing.Point(345, 101);
            this.buttonCreateManifest_GetManifest.Name = "buttonCreateManifest_GetManifest";
            this.buttonCreateManifest_GetManifest.Size = new System.Drawing.Size(90, 23);
            this.buttonCreateManifest_GetManifest.TabIndex = 15;
            this.buttonCreateManifest_GetManifest.Text = "Get Manifest";
            this.buttonCreateManifest_GetManifest.UseVisualStyleBackColor = true;
            this.buttonCreateManifest_GetManifest.Click += new System.EventHandler(this.buttonCreateManifest_GetManifest_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(172, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Build:";
            // 
            // comboBox_CreateManifest_SelectedBuild
            // 
            this.comboBox_CreateManifest_SelectedBuild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CreateManifest_SelectedBuild.FormattingEnabled = true;
            this.comboBox_CreateManifest_SelectedBuild.Location = new System.Drawing.Point(219, 103);
            this.comboBox_CreateManifest_SelectedBuild.Name = "comboBox_CreateManifest_SelectedBuild";
            this.comboBox_CreateManifest_SelectedBuild.Size = new System.Drawing.Size(100, 21);
            this.comboBox_CreateManifest_SelectedBuild.TabIndex = 13;
            // 
            // dataGridViewCreateManifest
            // 
            this.dataGridViewCreateManifest.AllowUserToAddRows = false;
            this.dataGridViewCreateManifest.AllowUserToDeleteRows = false;
            this.dataGridViewCreateManifest.AllowUserToResizeColumns = false;
            this.dataGridViewCreateManifest.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCreateManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCreateManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCreateManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_RequiredMinimumAccessLevel,
            this.Column_FileName});
            this.dataGridViewCreateManifest.Location = new System.Drawing.Point(11, 130);
            this.dataGridViewCreateManifest.MultiSelect = false;
            this.dataGridViewCreateManifest.Name = "dataGridViewCreateManifest";
            this.dataGridViewCreateManifest.RowHeadersVisible = false;
            this.dataGridViewCreateManifest.Size = new System.Drawing.Size(776, 328);
            this.dataGridViewCreateManifest.TabIndex = 16;
            this.dataGridViewCreateManifest.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCreateManifest_CellEndEdit);
            // 
            // Column_RequiredMinimumAccessLevel
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_RequiredMinimumAccessLevel.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_RequiredMinimumAccessLevel.Frozen = true;
            this.Column_RequiredMinimumAccessLevel.HeaderText = "Required Minimum Access Level";
            this.Column_RequiredMinimumAccessLevel.Name = "Column_RequiredMinimumAccessLevel";
            this.Column_RequiredMinimumAccessLevel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_RequiredMinimumAccessLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_FileName
            // 
            this.Column_FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_FileName.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_FileName.HeaderText = "File Name";
            this.Column_FileName.MinimumWidth = 572;
            this.Column_FileName.Name = "Column_FileName";
            this.Column_FileName.ReadOnly = true;
            this.Column_FileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_FileName.Width = 572;
            // 
            // Form_CreateManifest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 463);
            this.Controls.Add(this.dataGridViewCreateManifest);
            this.Controls.Add(this.buttonCreateManifest_GetManifest);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_CreateManifest_SelectedBuild);
            this.Controls.Add(this.labelCreateManifest_Status);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonCreateManifest_Create);
            this.Controls.Add(this.comboBox_CreateManifest_SelectedProgram);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxCreateManifest_OutputFolderPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCreateManifest_SelectOutputFolder);
            this.Controls.Add(this.textBoxCreateManifest_SourceFolderPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCreateManifest_SelectSourceFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_CreateManifest";
            this.ShowIcon = false;
            this.Text = "Create Manifest";
            this.Load += new System.EventHandler(this.Form_CreateManifest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCreateManifest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonCreateManifest_SelectSourceFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCreateManifest_SourceFolderPath;
        private System.Windows.Forms.TextBox textBoxCreateManifest_OutputFolderPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonCreateManifest_SelectOutputFolder;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBox_CreateManifest_SelectedProgram;
        private System.Windows.Forms.Button buttonCreateManifest_Create;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelCreateManifest_Status;
        public System.Windows.Forms.Button buttonCreateManifest_GetManifest;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox comboBox_CreateManifest_SelectedBuild;
        public System.Windows.Forms.DataGridView dataGridViewCreateManifest;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RequiredMinimumAccessLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileName;
    }
}
