namespace AutoUpdater
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelStartup;
        private System.Windows.Forms.PictureBox pictureBoxStartup;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Files;
        private System.Windows.Forms.TabPage tabPage_Login;
        private System.Windows.Forms.TabPage tabPage_Settings;
        private System.Windows.Forms.Button button_ViewLogin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_Files_Game;
        private System.Windows.Forms.Button button_Files_RefreshManifest;
        private System.Windows.Forms.ComboBox comboBox_Files_Build;
        private System.Windows.Forms.Button button_Files_OpenLocalFolder;
        private System.Windows.Forms.Button button_Files_UpdateNotes;
        private System.Windows.Forms.Panel panelFilesTop;
        private System.Windows.Forms.TableLayoutPanel tlpFilesTop;
        private System.Windows.Forms.Panel panelGameCell;
        private System.Windows.Forms.Panel panelBuildCell;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tlpFilesSummary;
        private System.Windows.Forms.FlowLayoutPanel panelChipStatus;
        private System.Windows.Forms.Label lblTotalFiles;
        private System.Windows.Forms.Label lblUpToDate;
        private System.Windows.Forms.Label lblOutdated;
        private System.Windows.Forms.Label lblMissing;
        private System.Windows.Forms.Label lblIgnored;
        private System.Windows.Forms.TableLayoutPanel tlpFilesGrid;
        private System.Windows.Forms.Panel panelFilesFilter;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.ComboBox comboFilter;
        private System.Windows.Forms.DataGridView dgvFiles;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewButtonColumn colAction;
        private System.Windows.Forms.Panel panelFilesRoot;
        private System.Windows.Forms.TableLayoutPanel tlpFilesRoot;
        private System.Windows.Forms.ContextMenuStrip cmsFileRules;
        private System.Windows.Forms.ToolStripMenuItem miIgnoreAlways;
        private System.Windows.Forms.ToolStripMenuItem miOnlyIfMissing;
        private System.Windows.Forms.ToolStripMenuItem miRemoveRule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miDownloadThis;
        private System.Windows.Forms.Panel panelFilesSummary;
        private System.Windows.Forms.Panel panelFilesGrid;
        private System.Windows.Forms.Panel panelFilesProgress;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button buttonDownloadAll;
        private System.Windows.Forms.Button buttonDownloadMissing;
        private System.Windows.Forms.Button buttonDownloadOutdated;
        private System.Windows.Forms.Label labelProgressStatus;
        private System.Windows.Forms.Label labelProgressSpeed;
        private System.Windows.Forms.Label labelProgressETA;
        private System.Windows.Forms.TableLayoutPanel tlpFilesProgress;
        private System.Windows.Forms.ProgressBar progressBarOverall;
        private System.Windows.Forms.TableLayoutPanel tlpFilesProgressMini;
        private System.Windows.Forms.Panel panelLoginBackground;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelUsernameHost;
        private System.Windows.Forms.PictureBox pictureBoxUsernameIcon;
        private System.Windows.Forms.TextBox textBox_Username;
        private System.Windows.Forms.Panel panelTokenHost;
        private System.Windows.Forms.PictureBox pictureBoxTokenIcon;
        private System.Windows.Forms.TextBox textBox_Token;
        private System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.CheckBox checkBox_RememberMe;
        private System.Windows.Forms.Panel panelPathsHost;
        private System.Windows.Forms.Panel panelHeaderDivider;
        private System.Windows.Forms.Panel panelHeaderDividerBottom;
        private System.Windows.Forms.Panel panelDeveloperModeText;
        private System.Windows.Forms.Label labelDeveloperModeDescription;
        private System.Windows.Forms.Label labelDeveloperModeTitle;
        private System.Windows.Forms.CheckBox toggleDeveloperMode;
        private System.Windows.Forms.TableLayoutPanel tlpSettings;
        private System.Windows.Forms.Panel cardPaths;
        private System.Windows.Forms.Panel cardPathsBorder;
        private System.Windows.Forms.Panel cardPathsBody;
        private System.Windows.Forms.TableLayoutPanel tlpInnerSpace;
        private System.Windows.Forms.Label labelInnerSpaceFolder;
        private System.Windows.Forms.Panel panelInnerSpaceInputStrip;
        private System.Windows.Forms.Button button_BrowseInnerSpace;
        private System.Windows.Forms.Button button_OpenInnerSpaceFolder;
        private System.Windows.Forms.TextBox textBox_InnerSpacePath;
        private System.Windows.Forms.Label label_InnerSpaceStatus;
        private System.Windows.Forms.Label labelPathsSubtitle;
        private System.Windows.Forms.Label labelPathsTitle;
        private System.Windows.Forms.Panel cardGeneral;
        private System.Windows.Forms.Panel cardGeneralBorder;
        private System.Windows.Forms.Panel cardGeneralBody;
        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox toggleSuppressDownloadErrorPopups;
        private System.Windows.Forms.CheckBox toggleCheckUpdatesStartup;
        private System.Windows.Forms.Panel panelCheckUpdatesStartupText;
        private System.Windows.Forms.Panel panelDetailedLoggingText;
        private System.Windows.Forms.CheckBox toggleDetailedLogging;
        private System.Windows.Forms.TabPage tabPage_ManageManifests;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_Files;
        private System.Windows.Forms.Button button_ManageManifests;
        private System.Windows.Forms.Panel panelNavIndicator;
        private System.Windows.Forms.Button button_Settings;
        private System.Windows.Forms.Button button_RecentActivity;
        private System.Windows.Forms.TableLayoutPanel tabPage_Manifest;
        private System.Windows.Forms.Panel tlpManifestRoot;
        private System.Windows.Forms.Panel panelManifestSetupCard;
        private System.Windows.Forms.Panel panelManifestSetupDivider;
        private System.Windows.Forms.TableLayoutPanel tlpManifestSetup;
        private System.Windows.Forms.TableLayoutPanel tlpManifestOutputRow;
        private System.Windows.Forms.Label lblManifestOutput;
        private System.Windows.Forms.TextBox txtManifestOutputPath;
        private System.Windows.Forms.Button btnBrowseManifestOutput;
        private System.Windows.Forms.Panel panelManifestGame;
        private System.Windows.Forms.ComboBox cmbManifestBuild;
        private System.Windows.Forms.ComboBox cmbManifestGame;
        private System.Windows.Forms.Label lblManifestBuild;
        private System.Windows.Forms.Label lblManifestGame;
        private System.Windows.Forms.Panel panelManifestBuild;
        private System.Windows.Forms.TableLayoutPanel tlpManifestSourceRow;
        private System.Windows.Forms.Label lblManifestSource;
        private System.Windows.Forms.TextBox txtManifestSourcePath;
        private System.Windows.Forms.Button btnBrowseManifestSource;
        private System.Windows.Forms.SplitContainer splitManifestBody;
        private System.Windows.Forms.TableLayoutPanel tlpManifestLeft;
        private System.Windows.Forms.TreeView treeManifestSource;
        private System.Windows.Forms.TableLayoutPanel tlpManifestRight;
        private System.Windows.Forms.DataGridView dgvManifestEntries;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIncluded;
        private System.Windows.Forms.DataGridViewTextBoxColumn colManifestPath;
        private System.Windows.Forms.CheckBox chkManifestRememberPaths;
        private System.Windows.Forms.Label lblManifestRememberPaths;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMinLevel;
        private System.Windows.Forms.ContextMenuStrip cmsManifestGrid;
        private System.Windows.Forms.ToolStripMenuItem miSetMinLevel;
        private System.Windows.Forms.ToolStripMenuItem miLevel1;
        private System.Windows.Forms.ToolStripMenuItem miLevel2;
        private System.Windows.Forms.ToolStripMenuItem miLevel3;
        private System.Windows.Forms.ToolStripMenuItem miLevel4;
        private System.Windows.Forms.ToolStripMenuItem miLevel5;
        private System.Windows.Forms.ToolStripMenuItem miInclude;
        private System.Windows.Forms.ToolStripMenuItem miExclude;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miCopyPath;
        private System.Windows.Forms.FlowLayoutPanel flowManifestHeaderRight;
        private System.Windows.Forms.FlowLayoutPanel flowManifestSetupOptions;
        private System.Windows.Forms.Label lblManifestSubtitle;
        private System.Windows.Forms.Label lblManifestTitle;
        private System.Windows.Forms.Label lblManifestStatus;
        private System.Windows.Forms.Button btnManifestScan;
        private System.Windows.Forms.Button btnManifestSave;
        private System.Windows.Forms.Panel panelManifestFilters;
        private System.Windows.Forms.TableLayoutPanel tlpManifestFiltersInner;
        private System.Windows.Forms.TextBox txtManifestSearch;
        private System.Windows.Forms.FlowLayoutPanel flowManifestFilterChips;
        private System.Windows.Forms.RadioButton rbManifestAll;
        private System.Windows.Forms.RadioButton rbManifestIncluded;
        private System.Windows.Forms.RadioButton rbManifestExcluded;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelManifestBulk;
        private System.Windows.Forms.FlowLayoutPanel flowManifestBulk;
        private System.Windows.Forms.Label lblManifestSelectedCount;
        private System.Windows.Forms.Label lblBulkMinLevel;
        private System.Windows.Forms.ComboBox cmbBulkMinLevel;
        private System.Windows.Forms.Button btnBulkApplyMinLevel;
        private System.Windows.Forms.Button btnBulkInclude;
        private System.Windows.Forms.Button btnBulkExclude;
        private System.Windows.Forms.Button btnManifestLoad;
        private System.Windows.Forms.Button btnManifestRevert;
        private System.Windows.Forms.Label lblManifestResolvedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolderPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colManifestSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHash;
        private System.Windows.Forms.TabPage tabPage_RecentActivity;
        private System.Windows.Forms.Panel panelRecentActivityRoot;
        private System.Windows.Forms.TableLayoutPanel tlpRecentActivity;
        private System.Windows.Forms.Panel panelRecentActivityHeader;
        private System.Windows.Forms.Label labelRecentActivitySubtitle;
        private System.Windows.Forms.Label labelRecentActivityTitle;
        private System.Windows.Forms.Panel panelRecentActivityToolbar;
        private System.Windows.Forms.Button buttonRecentActivityClear;
        private System.Windows.Forms.Button buttonRecentActivityCopyAll;
        private System.Windows.Forms.Button buttonRecentActivityJumpLatest;
        private System.Windows.Forms.Button buttonRecentActivityCopySelected;
        private System.Windows.Forms.ComboBox comboRecentActivityFilter;
        private System.Windows.Forms.Button buttonRecentActivityAutoScroll;
        private System.Windows.Forms.Panel panelRecentActivityLogBorder;
        private System.Windows.Forms.RichTextBox richTextBoxRecentActivity;
        private System.Windows.Forms.Panel panelRecentActivityLog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_Files = new System.Windows.Forms.Button();
            this.button_RecentActivity = new System.Windows.Forms.Button();
            this.button_ManageManifests = new System.Windows.Forms.Button();
            this.panelNavIndicator = new System.Windows.Forms.Panel();
            this.button_Settings = new System.Windows.Forms.Button();
            this.button_ViewLogin = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Files = new System.Windows.Forms.TabPage();
            this.panelFilesRoot = new System.Windows.Forms.Panel();
            this.tlpFilesRoot = new System.Windows.Forms.TableLayoutPanel();
            this.panelFilesTop = new System.Windows.Forms.Panel();
            this.tlpFilesTop = new System.Windows.Forms.TableLayoutPanel();
            this.panelGameCell = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_Files_Game = new System.Windows.Forms.ComboBox();
            this.panelBuildCell = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_Files_Build = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Files_OpenLocalFolder = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_Files_RefreshManifest = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_Files_UpdateNotes = new System.Windows.Forms.Button();
            this.panelFilesSummary = new System.Windows.Forms.Panel();
            this.panelHeaderDivider = new System.Windows.Forms.Panel();
            this.tlpFilesSummary = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonDownloadOutdated = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonDownloadAll = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonDownloadMissing = new System.Windows.Forms.Button();
            this.panelChipStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalFiles = new System.Windows.Forms.Label();
            this.lblOutdated = new System.Windows.Forms.Label();
            this.lblMissing = new System.Windows.Forms.Label();
            this.lblUpToDate = new System.Windows.Forms.Label();
            this.lblIgnored = new System.Windows.Forms.Label();
            this.panelFilesGrid = new System.Windows.Forms.Panel();
            this.panelHeaderDividerBottom = new System.Windows.Forms.Panel();
            this.tlpFilesGrid = new System.Windows.Forms.TableLayoutPanel();
            this.panelFilesFilter = new System.Windows.Forms.Panel();
            this.comboFilter = new System.Windows.Forms.ComboBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.dgvFiles = new System.Windows.Forms.DataGridView();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmsFileRules = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miIgnoreAlways = new System.Windows.Forms.ToolStripMenuItem();
            this.miOnlyIfMissing = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveRule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miDownloadThis = new System.Windows.Forms.ToolStripMenuItem();
            this.panelFilesProgress = new System.Windows.Forms.Panel();
            this.tlpFilesProgress = new System.Windows.Forms.TableLayoutPanel();
            this.labelProgressStatus = new System.Windows.Forms.Label();
            this.tlpFilesProgressMini = new System.Windows.Forms.TableLayoutPanel();
            this.labelProgressETA = new System.Windows.Forms.Label();
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.labelProgressSpeed = new System.Windows.Forms.Label();
            this.tabPage_Login = new System.Windows.Forms.TabPage();
            this.panelLoginBackground = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelUsernameHost = new System.Windows.Forms.Panel();
            this.pictureBoxUsernameIcon = new System.Windows.Forms.PictureBox();
            this.textBox_Username = new System.Windows.Forms.TextBox();
            this.panelTokenHost = new System.Windows.Forms.Panel();
            this.pictureBoxTokenIcon = new System.Windows.Forms.PictureBox();
            this.textBox_Token = new System.Windows.Forms.TextBox();
            this.button_Login = new System.Windows.Forms.Button();
            this.checkBox_RememberMe = new System.Windows.Forms.CheckBox();
            this.tabPage_Settings = new System.Windows.Forms.TabPage();
            this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
            this.cardPaths = new System.Windows.Forms.Panel();
            this.cardPathsBorder = new System.Windows.Forms.Panel();
            this.cardPathsBody = new System.Windows.Forms.Panel();
            this.tlpInnerSpace = new System.Windows.Forms.TableLayoutPanel();
            this.labelInnerSpaceFolder = new System.Windows.Forms.Label();
            this.panelInnerSpaceInputStrip = new System.Windows.Forms.Panel();
            this.button_BrowseInnerSpace = new System.Windows.Forms.Button();
            this.button_OpenInnerSpaceFolder = new System.Windows.Forms.Button();
            this.textBox_InnerSpacePath = new System.Windows.Forms.TextBox();
            this.label_InnerSpaceStatus = new System.Windows.Forms.Label();
            this.labelPathsSubtitle = new System.Windows.Forms.Label();
            this.labelPathsTitle = new System.Windows.Forms.Label();
            this.cardGeneral = new System.Windows.Forms.Panel();
            this.cardGeneralBorder = new System.Windows.Forms.Panel();
            this.cardGeneralBody = new System.Windows.Forms.Panel();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toggleSuppressDownloadErrorPopups = new System.Windows.Forms.CheckBox();
            this.toggleCheckUpdatesStartup = new System.Windows.Forms.CheckBox();
            this.panelCheckUpdatesStartupText = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelDetailedLoggingText = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toggleDeveloperMode = new System.Windows.Forms.CheckBox();
            this.panelDeveloperModeText = new System.Windows.Forms.Panel();
            this.labelDeveloperModeDescription = new System.Windows.Forms.Label();
            this.labelDeveloperModeTitle = new System.Windows.Forms.Label();
            this.toggleDetailedLogging = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_ManageManifests = new System.Windows.Forms.TabPage();
            this.tabPage_Manifest = new System.Windows.Forms.TableLayoutPanel();
            this.tlpManifestRoot = new System.Windows.Forms.Panel();
            this.flowManifestHeaderRight = new System.Windows.Forms.FlowLayoutPanel();
            this.lblManifestStatus = new System.Windows.Forms.Label();
            this.btnManifestScan = new System.Windows.Forms.Button();
            this.btnManifestSave = new System.Windows.Forms.Button();
            this.btnManifestLoad = new System.Windows.Forms.Button();
            this.btnManifestRevert = new System.Windows.Forms.Button();
            this.lblManifestSubtitle = new System.Windows.Forms.Label();
            this.lblManifestTitle = new System.Windows.Forms.Label();
            this.panelManifestSetupCard = new System.Windows.Forms.Panel();
            this.panelManifestSetupDivider = new System.Windows.Forms.Panel();
            this.tlpManifestSetup = new System.Windows.Forms.TableLayoutPanel();
            this.tlpManifestOutputRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblManifestOutput = new System.Windows.Forms.Label();
            this.txtManifestOutputPath = new System.Windows.Forms.TextBox();
            this.btnBrowseManifestOutput = new System.Windows.Forms.Button();
            this.panelManifestGame = new System.Windows.Forms.Panel();
            this.cmbManifestBuild = new System.Windows.Forms.ComboBox();
            this.cmbManifestGame = new System.Windows.Forms.ComboBox();
            this.lblManifestBuild = new System.Windows.Forms.Label();
            this.lblManifestGame = new System.Windows.Forms.Label();
            this.panelManifestBuild = new System.Windows.Forms.Panel();
            this.tlpManifestSourceRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblManifestSource = new System.Windows.Forms.Label();
            this.txtManifestSourcePath = new System.Windows.Forms.TextBox();
            this.btnBrowseManifestSource = new System.Windows.Forms.Button();
            this.flowManifestSetupOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.chkManifestRememberPaths = new System.Windows.Forms.CheckBox();
            this.lblManifestRememberPaths = new System.Windows.Forms.Label();
            this.lblManifestResolvedName = new System.Windows.Forms.Label();
            this.splitManifestBody = new System.Windows.Forms.SplitContainer();
            this.tlpManifestLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panelManifestFilters = new System.Windows.Forms.Panel();
            this.tlpManifestFiltersInner = new System.Windows.Forms.TableLayoutPanel();
            this.txtManifestSearch = new System.Windows.Forms.TextBox();
            this.flowManifestFilterChips = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.rbManifestAll = new System.Windows.Forms.RadioButton();
            this.rbManifestIncluded = new System.Windows.Forms.RadioButton();
            this.rbManifestExcluded = new System.Windows.Forms.RadioButton();
            this.treeManifestSource = new System.Windows.Forms.TreeView();
            this.tlpManifestRight = new System.Windows.Forms.TableLayoutPanel();
            this.dgvManifestEntries = new System.Windows.Forms.DataGridView();
            this.colIncluded = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMinLevel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colManifestPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colManifestSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsManifestGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSetMinLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.miLevel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miLevel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miLevel3 = new System.Windows.Forms.ToolStripMenuItem();
            this.miLevel4 = new System.Windows.Forms.ToolStripMenuItem();
            this.miLevel5 = new System.Windows.Forms.ToolStripMenuItem();
            this.miInclude = new System.Windows.Forms.ToolStripMenuItem();
            this.miExclude = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miCopyPath = new System.Windows.Forms.ToolStripMenuItem();
            this.panelManifestBulk = new System.Windows.Forms.Panel();
            this.flowManifestBulk = new System.Windows.Forms.FlowLayoutPanel();
            this.lblManifestSelectedCount = new System.Windows.Forms.Label();
            this.lblBulkMinLevel = new System.Windows.Forms.Label();
            this.cmbBulkMinLevel = new System.Windows.Forms.ComboBox();
            this.btnBulkApplyMinLevel = new System.Windows.Forms.Button();
            this.btnBulkInclude = new System.Windows.Forms.Button();
            this.btnBulkExclude = new System.Windows.Forms.Button();
            this.tabPage_RecentActivity = new System.Windows.Forms.TabPage();
            this.panelRecentActivityRoot = new System.Windows.Forms.Panel();
            this.tlpRecentActivity = new System.Windows.Forms.TableLayoutPanel();
            this.panelRecentActivityHeader = new System.Windows.Forms.Panel();
            this.labelRecentActivitySubtitle = new System.Windows.Forms.Label();
            this.labelRecentActivityTitle = new System.Windows.Forms.Label();
            this.panelRecentActivityToolbar = new System.Windows.Forms.Panel();
            this.buttonRecentActivityAutoScroll = new System.Windows.Forms.Button();
            this.comboRecentActivityFilter = new System.Windows.Forms.ComboBox();
            this.buttonRecentActivityJumpLatest = new System.Windows.Forms.Button();
            this.buttonRecentActivityCopyAll = new System.Windows.Forms.Button();
            this.buttonRecentActivityCopySelected = new System.Windows.Forms.Button();
            this.buttonRecentActivityClear = new System.Windows.Forms.Button();
            this.panelRecentActivityLog = new System.Windows.Forms.Panel();
            this.panelRecentActivityLogBorder = new System.Windows.Forms.Panel();
            this.richTextBoxRecentActivity = new System.Windows.Forms.RichTextBox();
            this.panelStartup = new System.Windows.Forms.Panel();
            this.pictureBoxStartup = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Files.SuspendLayout();
            this.panelFilesRoot.SuspendLayout();
            this.tlpFilesRoot.SuspendLayout();
            this.panelFilesTop.SuspendLayout();
            this.tlpFilesTop.SuspendLayout();
            this.panelGameCell.SuspendLayout();
            this.panelBuildCell.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelFilesSummary.SuspendLayout();
            this.tlpFilesSummary.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelChipStatus.SuspendLayout();
            this.panelFilesGrid.SuspendLayout();
            this.tlpFilesGrid.SuspendLayout();
            this.panelFilesFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.cmsFileRules.SuspendLayout();
            this.panelFilesProgress.SuspendLayout();
            this.tlpFilesProgress.SuspendLayout();
            this.tlpFilesProgressMini.SuspendLayout();
            this.tabPage_Login.SuspendLayout();
            this.panelLoginBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelUsernameHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsernameIcon)).BeginInit();
            this.panelTokenHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTokenIcon)).BeginInit();
            this.tabPage_Settings.SuspendLayout();
            this.tlpSettings.SuspendLayout();
            this.cardPaths.SuspendLayout();
            this.cardPathsBorder.SuspendLayout();
            this.cardPathsBody.SuspendLayout();
            this.tlpInnerSpace.SuspendLayout();
            this.panelInnerSpaceInputStrip.SuspendLayout();
            this.cardGeneral.SuspendLayout();
            this.cardGeneralBorder.SuspendLayout();
            this.cardGeneralBody.SuspendLayout();
            this.tlpGeneral.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panelCheckUpdatesStartupText.SuspendLayout();
            this.panelDetailedLoggingText.SuspendLayout();
            this.panelDeveloperModeText.SuspendLayout();
            this.tabPage_ManageManifests.SuspendLayout();
            this.tabPage_Manifest.SuspendLayout();
            this.tlpManifestRoot.SuspendLayout();
            this.flowManifestHeaderRight.SuspendLayout();
            this.panelManifestSetupCard.SuspendLayout();
            this.tlpManifestSetup.SuspendLayout();
            this.tlpManifestOutputRow.SuspendLayout();
            this.panelManifestGame.SuspendLayout();
            this.tlpManifestSourceRow.SuspendLayout();
            this.flowManifestSetupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitManifestBody)).BeginInit();
            this.splitManifestBody.Panel1.SuspendLayout();
            this.splitManifestBody.Panel2.SuspendLayout();
            this.splitManifestBody.SuspendLayout();
            this.tlpManifestLeft.SuspendLayout();
            this.panelManifestFilters.SuspendLayout();
            this.tlpManifestFiltersInner.SuspendLayout();
            this.flowManifestFilterChips.SuspendLayout();
            this.tlpManifestRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvManifestEntries)).BeginInit();
            this.cmsManifestGrid.SuspendLayout();
            this.panelManifestBulk.SuspendLayout();
            this.flowManifestBulk.SuspendLayout();
            this.tabPage_RecentActivity.SuspendLayout();
            this.panelRecentActivityRoot.SuspendLayout();
            this.tlpRecentActivity.SuspendLayout();
            this.panelRecentActivityHeader.SuspendLayout();
            this.panelRecentActivityToolbar.SuspendLayout();
            this.panelRecentActivityLog.SuspendLayout();
            this.panelRecentActivityLogBorder.SuspendLayout();
            this.panelStartup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartup)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.panelNavIndicator);
            this.panel1.Controls.Add(this.button_Settings);
            this.panel1.Controls.Add(this.button_ViewLogin);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(93, 782);
            this.panel1.TabIndex = 13;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button_Files);
            this.flowLayoutPanel1.Controls.Add(this.button_RecentActivity);
            this.flowLayoutPanel1.Controls.Add(this.button_ManageManifests);
            this.flowLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(15, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(73, 274);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // button_Files
            // 
            this.button_Files.Enabled = false;
            this.button_Files.FlatAppearance.BorderSize = 0;
            this.button_Files.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Files.Image = global::AutoUpdater.Properties.Resources.files_default;
            this.button_Files.Location = new System.Drawing.Point(4, 5);
            this.button_Files.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Files.Name = "button_Files";
            this.button_Files.Size = new System.Drawing.Size(60, 60);
            this.button_Files.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button_Files, "Files");
            this.button_Files.UseVisualStyleBackColor = true;
            this.button_Files.Click += new System.EventHandler(this.button_Files_Click);
            // 
            // button_RecentActivity
            // 
            this.button_RecentActivity.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDownGrid;
            this.button_RecentActivity.FlatAppearance.BorderSize = 0;
            this.button_RecentActivity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_RecentActivity.Image = global::AutoUpdater.Properties.Resources.recentactivity_default;
            this.button_RecentActivity.Location = new System.Drawing.Point(4, 75);
            this.button_RecentActivity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_RecentActivity.Name = "button_RecentActivity";
            this.button_RecentActivity.Size = new System.Drawing.Size(60, 60);
            this.button_RecentActivity.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_RecentActivity, "Recent Activity");
            this.button_RecentActivity.UseVisualStyleBackColor = true;
            this.button_RecentActivity.Click += new System.EventHandler(this.button_RecentActivity_Click);
            // 
            // button_ManageManifests
            // 
            this.button_ManageManifests.FlatAppearance.BorderSize = 0;
            this.button_ManageManifests.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ManageManifests.Image = global::AutoUpdater.Properties.Resources.manifest_default;
            this.button_ManageManifests.Location = new System.Drawing.Point(4, 145);
            this.button_ManageManifests.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ManageManifests.Name = "button_ManageManifests";
            this.button_ManageManifests.Size = new System.Drawing.Size(60, 60);
            this.button_ManageManifests.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_ManageManifests, "Manage Manifests");
            this.button_ManageManifests.UseVisualStyleBackColor = true;
            this.button_ManageManifests.Click += new System.EventHandler(this.button_ManageManifests_Click);
            // 
            // panelNavIndicator
            // 
            this.panelNavIndicator.BackColor = System.Drawing.Color.FromArgb(51, 225, 237);
            this.panelNavIndicator.Location = new System.Drawing.Point(0, 15);
            this.panelNavIndicator.Name = "panelNavIndicator";
            this.panelNavIndicator.Size = new System.Drawing.Size(17, 62);
            this.panelNavIndicator.TabIndex = 4;
            // 
            // button_Settings
            // 
            this.button_Settings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_Settings.Enabled = false;
            this.button_Settings.FlatAppearance.BorderSize = 0;
            this.button_Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Settings.Image = global::AutoUpdater.Properties.Resources.settings_default;
            this.button_Settings.Location = new System.Drawing.Point(15, 641);
            this.button_Settings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Settings.Name = "button_Settings";
            this.button_Settings.Size = new System.Drawing.Size(60, 60);
            this.button_Settings.TabIndex = 3;
            this.toolTip1.SetToolTip(this.button_Settings, "Settings");
            this.button_Settings.UseVisualStyleBackColor = true;
            this.button_Settings.Click += new System.EventHandler(this.button_Settings_Click);
            // 
            // button_ViewLogin
            // 
            this.button_ViewLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_ViewLogin.BackColor = System.Drawing.Color.DimGray;
            this.button_ViewLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ViewLogin.FlatAppearance.BorderSize = 0;
            this.button_ViewLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ViewLogin.Image = global::AutoUpdater.Properties.Resources.login_default;
            this.button_ViewLogin.Location = new System.Drawing.Point(15, 704);
            this.button_ViewLogin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ViewLogin.Name = "button_ViewLogin";
            this.button_ViewLogin.Size = new System.Drawing.Size(60, 60);
            this.button_ViewLogin.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button_ViewLogin, "Login");
            this.button_ViewLogin.UseVisualStyleBackColor = false;
            this.button_ViewLogin.Click += new System.EventHandler(this.button_ViewLogin_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage_Files);
            this.tabControl1.Controls.Add(this.tabPage_Login);
            this.tabControl1.Controls.Add(this.tabPage_Settings);
            this.tabControl1.Controls.Add(this.tabPage_ManageManifests);
            this.tabControl1.Controls.Add(this.tabPage_RecentActivity);
            this.tabControl1.Location = new System.Drawing.Point(87, -4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1117, 784);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage_Files
            // 
            this.tabPage_Files.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_Files.Controls.Add(this.panelFilesRoot);
            this.tabPage_Files.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Files.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Files.Name = "tabPage_Files";
            this.tabPage_Files.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Files.Size = new System.Drawing.Size(1109, 751);
            this.tabPage_Files.TabIndex = 0;
            this.tabPage_Files.Text = "tabPage1";
            // 
            // panelFilesRoot
            // 
            this.panelFilesRoot.Controls.Add(this.tlpFilesRoot);
            this.panelFilesRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesRoot.Location = new System.Drawing.Point(4, 5);
            this.panelFilesRoot.Name = "panelFilesRoot";
            this.panelFilesRoot.Padding = new System.Windows.Forms.Padding(12);
            this.panelFilesRoot.Size = new System.Drawing.Size(1101, 741);
            this.panelFilesRoot.TabIndex = 0;
            // 
            // tlpFilesRoot
            // 
            this.tlpFilesRoot.ColumnCount = 1;
            this.tlpFilesRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesRoot.Controls.Add(this.panelFilesTop, 0, 0);
            this.tlpFilesRoot.Controls.Add(this.panelFilesSummary, 0, 1);
            this.tlpFilesRoot.Controls.Add(this.panelFilesGrid, 0, 2);
            this.tlpFilesRoot.Controls.Add(this.panelFilesProgress, 0, 3);
            this.tlpFilesRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesRoot.Location = new System.Drawing.Point(12, 12);
            this.tlpFilesRoot.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFilesRoot.Name = "tlpFilesRoot";
            this.tlpFilesRoot.RowCount = 4;
            this.tlpFilesRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpFilesRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpFilesRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpFilesRoot.Size = new System.Drawing.Size(1077, 717);
            this.tlpFilesRoot.TabIndex = 0;
            // 
            // panelFilesTop
            // 
            this.panelFilesTop.Controls.Add(this.tlpFilesTop);
            this.panelFilesTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesTop.Location = new System.Drawing.Point(3, 3);
            this.panelFilesTop.Name = "panelFilesTop";
            this.panelFilesTop.Size = new System.Drawing.Size(1071, 54);
            this.panelFilesTop.TabIndex = 0;
            // 
            // tlpFilesTop
            // 
            this.tlpFilesTop.ColumnCount = 6;
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesTop.Controls.Add(this.panelGameCell, 0, 0);
            this.tlpFilesTop.Controls.Add(this.panelBuildCell, 1, 0);
            this.tlpFilesTop.Controls.Add(this.panel2, 5, 0);
            this.tlpFilesTop.Controls.Add(this.panel3, 4, 0);
            this.tlpFilesTop.Controls.Add(this.panel4, 3, 0);
            this.tlpFilesTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesTop.Location = new System.Drawing.Point(0, 0);
            this.tlpFilesTop.Name = "tlpFilesTop";
            this.tlpFilesTop.RowCount = 1;
            this.tlpFilesTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesTop.Size = new System.Drawing.Size(1071, 54);
            this.tlpFilesTop.TabIndex = 0;
            // 
            // panelGameCell
            // 
            this.panelGameCell.Controls.Add(this.label4);
            this.panelGameCell.Controls.Add(this.comboBox_Files_Game);
            this.panelGameCell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGameCell.Location = new System.Drawing.Point(3, 3);
            this.panelGameCell.Name = "panelGameCell";
            this.panelGameCell.Size = new System.Drawing.Size(284, 48);
            this.panelGameCell.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Game:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_Files_Game
            // 
            this.comboBox_Files_Game.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Files_Game.FormattingEnabled = true;
            this.comboBox_Files_Game.ItemHeight = 20;
            this.comboBox_Files_Game.Location = new System.Drawing.Point(69, 10);
            this.comboBox_Files_Game.Name = "comboBox_Files_Game";
            this.comboBox_Files_Game.Size = new System.Drawing.Size(200, 28);
            this.comboBox_Files_Game.TabIndex = 1;
            // 
            // panelBuildCell
            // 
            this.panelBuildCell.Controls.Add(this.label5);
            this.panelBuildCell.Controls.Add(this.comboBox_Files_Build);
            this.panelBuildCell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBuildCell.Location = new System.Drawing.Point(293, 3);
            this.panelBuildCell.Name = "panelBuildCell";
            this.panelBuildCell.Size = new System.Drawing.Size(284, 48);
            this.panelBuildCell.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Location = new System.Drawing.Point(3, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Build:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_Files_Build
            // 
            this.comboBox_Files_Build.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_Files_Build.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Files_Build.FormattingEnabled = true;
            this.comboBox_Files_Build.ItemHeight = 20;
            this.comboBox_Files_Build.Location = new System.Drawing.Point(57, 10);
            this.comboBox_Files_Build.Name = "comboBox_Files_Build";
            this.comboBox_Files_Build.Size = new System.Drawing.Size(200, 28);
            this.comboBox_Files_Build.TabIndex = 3;
            this.comboBox_Files_Build.Click += new System.EventHandler(this.comboBox_Files_Build_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_Files_OpenLocalFolder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(914, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(154, 48);
            this.panel2.TabIndex = 5;
            // 
            // button_Files_OpenLocalFolder
            // 
            this.button_Files_OpenLocalFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Files_OpenLocalFolder.FlatAppearance.BorderSize = 0;
            this.button_Files_OpenLocalFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Files_OpenLocalFolder.Location = new System.Drawing.Point(0, 0);
            this.button_Files_OpenLocalFolder.Margin = new System.Windows.Forms.Padding(0);
            this.button_Files_OpenLocalFolder.Name = "button_Files_OpenLocalFolder";
            this.button_Files_OpenLocalFolder.Size = new System.Drawing.Size(150, 48);
            this.button_Files_OpenLocalFolder.TabIndex = 5;
            this.button_Files_OpenLocalFolder.Text = "Open Local Folder";
            this.button_Files_OpenLocalFolder.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_Files_RefreshManifest);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(754, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(154, 48);
            this.panel3.TabIndex = 6;
            // 
            // button_Files_RefreshManifest
            // 
            this.button_Files_RefreshManifest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Files_RefreshManifest.FlatAppearance.BorderSize = 0;
            this.button_Files_RefreshManifest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Files_RefreshManifest.Location = new System.Drawing.Point(0, 0);
            this.button_Files_RefreshManifest.Margin = new System.Windows.Forms.Padding(0);
            this.button_Files_RefreshManifest.Name = "button_Files_RefreshManifest";
            this.button_Files_RefreshManifest.Size = new System.Drawing.Size(150, 48);
            this.button_Files_RefreshManifest.TabIndex = 4;
            this.button_Files_RefreshManifest.Text = "Refresh Manifest";
            this.button_Files_RefreshManifest.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_Files_UpdateNotes);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(594, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(154, 48);
            this.panel4.TabIndex = 7;
            // 
            // button_Files_UpdateNotes
            // 
            this.button_Files_UpdateNotes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Files_UpdateNotes.FlatAppearance.BorderSize = 0;
            this.button_Files_UpdateNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Files_UpdateNotes.Location = new System.Drawing.Point(0, 0);
            this.button_Files_UpdateNotes.Margin = new System.Windows.Forms.Padding(0);
            this.button_Files_UpdateNotes.Name = "button_Files_UpdateNotes";
            this.button_Files_UpdateNotes.Size = new System.Drawing.Size(150, 48);
            this.button_Files_UpdateNotes.TabIndex = 5;
            this.button_Files_UpdateNotes.Text = "Update Notes";
            this.button_Files_UpdateNotes.UseVisualStyleBackColor = true;
            // 
            // panelFilesSummary
            // 
            this.panelFilesSummary.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelFilesSummary.Controls.Add(this.panelHeaderDivider);
            this.panelFilesSummary.Controls.Add(this.tlpFilesSummary);
            this.panelFilesSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesSummary.Location = new System.Drawing.Point(3, 63);
            this.panelFilesSummary.Name = "panelFilesSummary";
            this.panelFilesSummary.Size = new System.Drawing.Size(1071, 66);
            this.panelFilesSummary.TabIndex = 1;
            // 
            // panelHeaderDivider
            // 
            this.panelHeaderDivider.BackColor = System.Drawing.Color.White;
            this.panelHeaderDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderDivider.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderDivider.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeaderDivider.Name = "panelHeaderDivider";
            this.panelHeaderDivider.Size = new System.Drawing.Size(1071, 1);
            this.panelHeaderDivider.TabIndex = 2;
            // 
            // tlpFilesSummary
            // 
            this.tlpFilesSummary.ColumnCount = 5;
            this.tlpFilesSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 580F));
            this.tlpFilesSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpFilesSummary.Controls.Add(this.panel7, 4, 0);
            this.tlpFilesSummary.Controls.Add(this.panel5, 2, 0);
            this.tlpFilesSummary.Controls.Add(this.panel6, 3, 0);
            this.tlpFilesSummary.Controls.Add(this.panelChipStatus, 0, 0);
            this.tlpFilesSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesSummary.Location = new System.Drawing.Point(0, 0);
            this.tlpFilesSummary.Name = "tlpFilesSummary";
            this.tlpFilesSummary.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpFilesSummary.RowCount = 1;
            this.tlpFilesSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesSummary.Size = new System.Drawing.Size(1071, 66);
            this.tlpFilesSummary.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonDownloadOutdated);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(911, 3);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(160, 63);
            this.panel7.TabIndex = 2;
            // 
            // buttonDownloadOutdated
            // 
            this.buttonDownloadOutdated.FlatAppearance.BorderSize = 0;
            this.buttonDownloadOutdated.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadOutdated.Location = new System.Drawing.Point(3, 3);
            this.buttonDownloadOutdated.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDownloadOutdated.Name = "buttonDownloadOutdated";
            this.buttonDownloadOutdated.Size = new System.Drawing.Size(150, 57);
            this.buttonDownloadOutdated.TabIndex = 2;
            this.buttonDownloadOutdated.Text = "Download Outdated";
            this.buttonDownloadOutdated.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttonDownloadAll);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(591, 3);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 63);
            this.panel5.TabIndex = 0;
            // 
            // buttonDownloadAll
            // 
            this.buttonDownloadAll.FlatAppearance.BorderSize = 0;
            this.buttonDownloadAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadAll.Location = new System.Drawing.Point(3, 3);
            this.buttonDownloadAll.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDownloadAll.Name = "buttonDownloadAll";
            this.buttonDownloadAll.Size = new System.Drawing.Size(150, 57);
            this.buttonDownloadAll.TabIndex = 0;
            this.buttonDownloadAll.Text = "Download All";
            this.buttonDownloadAll.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.buttonDownloadMissing);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(751, 3);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(160, 63);
            this.panel6.TabIndex = 1;
            // 
            // buttonDownloadMissing
            // 
            this.buttonDownloadMissing.FlatAppearance.BorderSize = 0;
            this.buttonDownloadMissing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadMissing.Location = new System.Drawing.Point(3, 3);
            this.buttonDownloadMissing.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDownloadMissing.Name = "buttonDownloadMissing";
            this.buttonDownloadMissing.Size = new System.Drawing.Size(150, 57);
            this.buttonDownloadMissing.TabIndex = 1;
            this.buttonDownloadMissing.Text = "Download Missing";
            this.buttonDownloadMissing.UseVisualStyleBackColor = true;
            // 
            // panelChipStatus
            // 
            this.panelChipStatus.Controls.Add(this.lblTotalFiles);
            this.panelChipStatus.Controls.Add(this.lblOutdated);
            this.panelChipStatus.Controls.Add(this.lblMissing);
            this.panelChipStatus.Controls.Add(this.lblUpToDate);
            this.panelChipStatus.Controls.Add(this.lblIgnored);
            this.panelChipStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChipStatus.Location = new System.Drawing.Point(0, 3);
            this.panelChipStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelChipStatus.Name = "panelChipStatus";
            this.panelChipStatus.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.panelChipStatus.Size = new System.Drawing.Size(580, 63);
            this.panelChipStatus.TabIndex = 3;
            this.panelChipStatus.WrapContents = false;
            // 
            // lblTotalFiles
            // 
            this.lblTotalFiles.AutoSize = true;
            this.lblTotalFiles.Location = new System.Drawing.Point(0, 16);
            this.lblTotalFiles.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblTotalFiles.Name = "lblTotalFiles";
            this.lblTotalFiles.Padding = new System.Windows.Forms.Padding(0, 4, 12, 4);
            this.lblTotalFiles.Size = new System.Drawing.Size(73, 28);
            this.lblTotalFiles.TabIndex = 0;
            this.lblTotalFiles.Text = "Total: 0";
            // 
            // lblOutdated
            // 
            this.lblOutdated.AutoSize = true;
            this.lblOutdated.Location = new System.Drawing.Point(81, 16);
            this.lblOutdated.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblOutdated.Name = "lblOutdated";
            this.lblOutdated.Padding = new System.Windows.Forms.Padding(0, 4, 12, 4);
            this.lblOutdated.Size = new System.Drawing.Size(105, 28);
            this.lblOutdated.TabIndex = 2;
            this.lblOutdated.Text = "Outdated: 0";
            // 
            // lblMissing
            // 
            this.lblMissing.AutoSize = true;
            this.lblMissing.Location = new System.Drawing.Point(194, 16);
            this.lblMissing.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblMissing.Name = "lblMissing";
            this.lblMissing.Padding = new System.Windows.Forms.Padding(0, 4, 12, 4);
            this.lblMissing.Size = new System.Drawing.Size(91, 28);
            this.lblMissing.TabIndex = 3;
            this.lblMissing.Text = "Missing: 0";
            // 
            // lblUpToDate
            // 
            this.lblUpToDate.AutoSize = true;
            this.lblUpToDate.Location = new System.Drawing.Point(293, 16);
            this.lblUpToDate.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblUpToDate.Name = "lblUpToDate";
            this.lblUpToDate.Padding = new System.Windows.Forms.Padding(0, 4, 12, 4);
            this.lblUpToDate.Size = new System.Drawing.Size(120, 28);
            this.lblUpToDate.TabIndex = 1;
            this.lblUpToDate.Text = "Up To Date: 0";
            // 
            // lblIgnored
            // 
            this.lblIgnored.AutoSize = true;
            this.lblIgnored.Location = new System.Drawing.Point(421, 16);
            this.lblIgnored.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblIgnored.Name = "lblIgnored";
            this.lblIgnored.Padding = new System.Windows.Forms.Padding(0, 4, 12, 4);
            this.lblIgnored.Size = new System.Drawing.Size(93, 28);
            this.lblIgnored.TabIndex = 4;
            this.lblIgnored.Text = "Ignored: 0";
            // 
            // panelFilesGrid
            // 
            this.panelFilesGrid.Controls.Add(this.panelHeaderDividerBottom);
            this.panelFilesGrid.Controls.Add(this.tlpFilesGrid);
            this.panelFilesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesGrid.Location = new System.Drawing.Point(3, 135);
            this.panelFilesGrid.Name = "panelFilesGrid";
            this.panelFilesGrid.Size = new System.Drawing.Size(1071, 515);
            this.panelFilesGrid.TabIndex = 2;
            // 
            // panelHeaderDividerBottom
            // 
            this.panelHeaderDividerBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderDividerBottom.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderDividerBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeaderDividerBottom.Name = "panelHeaderDividerBottom";
            this.panelHeaderDividerBottom.Size = new System.Drawing.Size(1071, 1);
            this.panelHeaderDividerBottom.TabIndex = 5;
            // 
            // tlpFilesGrid
            // 
            this.tlpFilesGrid.ColumnCount = 1;
            this.tlpFilesGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFilesGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFilesGrid.Controls.Add(this.panelFilesFilter, 0, 0);
            this.tlpFilesGrid.Controls.Add(this.dgvFiles, 0, 1);
            this.tlpFilesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesGrid.Location = new System.Drawing.Point(0, 0);
            this.tlpFilesGrid.Name = "tlpFilesGrid";
            this.tlpFilesGrid.RowCount = 2;
            this.tlpFilesGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpFilesGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesGrid.Size = new System.Drawing.Size(1071, 515);
            this.tlpFilesGrid.TabIndex = 0;
            // 
            // panelFilesFilter
            // 
            this.panelFilesFilter.Controls.Add(this.comboFilter);
            this.panelFilesFilter.Controls.Add(this.labelFilter);
            this.panelFilesFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesFilter.Location = new System.Drawing.Point(3, 3);
            this.panelFilesFilter.Name = "panelFilesFilter";
            this.panelFilesFilter.Size = new System.Drawing.Size(1065, 38);
            this.panelFilesFilter.TabIndex = 0;
            // 
            // comboFilter
            // 
            this.comboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFilter.FormattingEnabled = true;
            this.comboFilter.Items.AddRange(new object[] {
            "All",
            "Needs Update",
            "Missing",
            "Ignored",
            "Up To Date"});
            this.comboFilter.Location = new System.Drawing.Point(51, 7);
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size(154, 28);
            this.comboFilter.TabIndex = 1;
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(-3, 10);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(48, 20);
            this.labelFilter.TabIndex = 0;
            this.labelFilter.Text = "Filter:";
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInclude,
            this.colPath,
            this.colStatus,
            this.colSize,
            this.colAction});
            this.dgvFiles.ContextMenuStrip = this.cmsFileRules;
            this.dgvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFiles.Location = new System.Drawing.Point(3, 47);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.ReadOnly = true;
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiles.Size = new System.Drawing.Size(1065, 465);
            this.dgvFiles.TabIndex = 1;
            // 
            // colInclude
            // 
            this.colInclude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colInclude.HeaderText = "✔";
            this.colInclude.MinimumWidth = 36;
            this.colInclude.Name = "colInclude";
            this.colInclude.ReadOnly = true;
            this.colInclude.Width = 36;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPath.HeaderText = "File";
            this.colPath.MinimumWidth = 500;
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStatus.HeaderText = "Status";
            this.colStatus.MinimumWidth = 130;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 132;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSize.FillWeight = 6F;
            this.colSize.HeaderText = "Size";
            this.colSize.MinimumWidth = 110;
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.Width = 110;
            // 
            // colAction
            // 
            this.colAction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAction.FillWeight = 6F;
            this.colAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colAction.HeaderText = "Action";
            this.colAction.MinimumWidth = 150;
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.UseColumnTextForButtonValue = true;
            this.colAction.Width = 150;
            // 
            // cmsFileRules
            // 
            this.cmsFileRules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miIgnoreAlways,
            this.miOnlyIfMissing,
            this.miRemoveRule,
            this.toolStripSeparator4,
            this.miDownloadThis});
            this.cmsFileRules.Name = "cmsFileRules";
            this.cmsFileRules.Size = new System.Drawing.Size(211, 98);
            // 
            // miIgnoreAlways
            // 
            this.miIgnoreAlways.Name = "miIgnoreAlways";
            this.miIgnoreAlways.Size = new System.Drawing.Size(210, 22);
            this.miIgnoreAlways.Text = "Ignore Always";
            // 
            // miOnlyIfMissing
            // 
            this.miOnlyIfMissing.Name = "miOnlyIfMissing";
            this.miOnlyIfMissing.Size = new System.Drawing.Size(210, 22);
            this.miOnlyIfMissing.Text = "Only Download If Missing";
            // 
            // miRemoveRule
            // 
            this.miRemoveRule.Name = "miRemoveRule";
            this.miRemoveRule.Size = new System.Drawing.Size(210, 22);
            this.miRemoveRule.Text = "Remove Rule";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // miDownloadThis
            // 
            this.miDownloadThis.Name = "miDownloadThis";
            this.miDownloadThis.Size = new System.Drawing.Size(210, 22);
            this.miDownloadThis.Text = "Download This File";
            // 
            // panelFilesProgress
            // 
            this.panelFilesProgress.Controls.Add(this.tlpFilesProgress);
            this.panelFilesProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesProgress.Location = new System.Drawing.Point(3, 656);
            this.panelFilesProgress.Name = "panelFilesProgress";
            this.panelFilesProgress.Size = new System.Drawing.Size(1071, 58);
            this.panelFilesProgress.TabIndex = 3;
            // 
            // tlpFilesProgress
            // 
            this.tlpFilesProgress.ColumnCount = 1;
            this.tlpFilesProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesProgress.Controls.Add(this.labelProgressStatus, 0, 0);
            this.tlpFilesProgress.Controls.Add(this.tlpFilesProgressMini, 0, 1);
            this.tlpFilesProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesProgress.Location = new System.Drawing.Point(0, 0);
            this.tlpFilesProgress.Name = "tlpFilesProgress";
            this.tlpFilesProgress.RowCount = 2;
            this.tlpFilesProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpFilesProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFilesProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilesProgress.Size = new System.Drawing.Size(1071, 58);
            this.tlpFilesProgress.TabIndex = 0;
            // 
            // labelProgressStatus
            // 
            this.labelProgressStatus.AutoSize = true;
            this.labelProgressStatus.Location = new System.Drawing.Point(3, 0);
            this.labelProgressStatus.Name = "labelProgressStatus";
            this.labelProgressStatus.Size = new System.Drawing.Size(59, 20);
            this.labelProgressStatus.TabIndex = 16;
            this.labelProgressStatus.Text = "Ready.";
            this.labelProgressStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpFilesProgressMini
            // 
            this.tlpFilesProgressMini.ColumnCount = 3;
            this.tlpFilesProgressMini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpFilesProgressMini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpFilesProgressMini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpFilesProgressMini.Controls.Add(this.labelProgressETA, 2, 0);
            this.tlpFilesProgressMini.Controls.Add(this.progressBarOverall, 0, 0);
            this.tlpFilesProgressMini.Controls.Add(this.labelProgressSpeed, 1, 0);
            this.tlpFilesProgressMini.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilesProgressMini.Location = new System.Drawing.Point(3, 25);
            this.tlpFilesProgressMini.Name = "tlpFilesProgressMini";
            this.tlpFilesProgressMini.RowCount = 1;
            this.tlpFilesProgressMini.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilesProgressMini.Size = new System.Drawing.Size(1065, 30);
            this.tlpFilesProgressMini.TabIndex = 0;
            // 
            // labelProgressETA
            // 
            this.labelProgressETA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelProgressETA.AutoSize = true;
            this.labelProgressETA.Location = new System.Drawing.Point(907, 0);
            this.labelProgressETA.Name = "labelProgressETA";
            this.labelProgressETA.Size = new System.Drawing.Size(58, 30);
            this.labelProgressETA.TabIndex = 19;
            this.labelProgressETA.Text = "ETA: --";
            this.labelProgressETA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarOverall
            // 
            this.progressBarOverall.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.progressBarOverall.Location = new System.Drawing.Point(3, 6);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(739, 18);
            this.progressBarOverall.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarOverall.TabIndex = 17;
            // 
            // labelProgressSpeed
            // 
            this.labelProgressSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelProgressSpeed.AutoSize = true;
            this.labelProgressSpeed.Location = new System.Drawing.Point(748, 0);
            this.labelProgressSpeed.Name = "labelProgressSpeed";
            this.labelProgressSpeed.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.labelProgressSpeed.Size = new System.Drawing.Size(70, 30);
            this.labelProgressSpeed.TabIndex = 18;
            this.labelProgressSpeed.Text = "0 MB/s";
            this.labelProgressSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Login
            // 
            this.tabPage_Login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_Login.Controls.Add(this.panelLoginBackground);
            this.tabPage_Login.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Login.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Login.Name = "tabPage_Login";
            this.tabPage_Login.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Login.Size = new System.Drawing.Size(1109, 751);
            this.tabPage_Login.TabIndex = 1;
            this.tabPage_Login.Text = "tabPage2";
            this.tabPage_Login.Resize += new System.EventHandler(this.tabPage_Login_Resize);
            // 
            // panelLoginBackground
            // 
            this.panelLoginBackground.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoginBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(68)))));
            this.panelLoginBackground.Controls.Add(this.pictureBox1);
            this.panelLoginBackground.Controls.Add(this.panelUsernameHost);
            this.panelLoginBackground.Controls.Add(this.panelTokenHost);
            this.panelLoginBackground.Controls.Add(this.button_Login);
            this.panelLoginBackground.Controls.Add(this.checkBox_RememberMe);
            this.panelLoginBackground.Location = new System.Drawing.Point(335, 106);
            this.panelLoginBackground.Name = "panelLoginBackground";
            this.panelLoginBackground.Size = new System.Drawing.Size(497, 486);
            this.panelLoginBackground.TabIndex = 17;
            this.panelLoginBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLoginBackground_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AutoUpdater.Properties.Resources.BJ_Scripts_Logo__Dark___320_x_120_px___4_;
            this.pictureBox1.Location = new System.Drawing.Point(92, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(321, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // panelUsernameHost
            // 
            this.panelUsernameHost.Controls.Add(this.pictureBoxUsernameIcon);
            this.panelUsernameHost.Controls.Add(this.textBox_Username);
            this.panelUsernameHost.Location = new System.Drawing.Point(92, 195);
            this.panelUsernameHost.Name = "panelUsernameHost";
            this.panelUsernameHost.Padding = new System.Windows.Forms.Padding(10, 7, 10, 0);
            this.panelUsernameHost.Size = new System.Drawing.Size(321, 40);
            this.panelUsernameHost.TabIndex = 15;
            // 
            // pictureBoxUsernameIcon
            // 
            this.pictureBoxUsernameIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxUsernameIcon.Image = global::AutoUpdater.Properties.Resources.icon_email;
            this.pictureBoxUsernameIcon.Location = new System.Drawing.Point(0, 10);
            this.pictureBoxUsernameIcon.Name = "pictureBoxUsernameIcon";
            this.pictureBoxUsernameIcon.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxUsernameIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUsernameIcon.TabIndex = 18;
            this.pictureBoxUsernameIcon.TabStop = false;
            // 
            // textBox_Username
            // 
            this.textBox_Username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Username.Location = new System.Drawing.Point(10, 7);
            this.textBox_Username.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_Username.Multiline = true;
            this.textBox_Username.Name = "textBox_Username";
            this.textBox_Username.Size = new System.Drawing.Size(301, 33);
            this.textBox_Username.TabIndex = 10;
            // 
            // panelTokenHost
            // 
            this.panelTokenHost.Controls.Add(this.pictureBoxTokenIcon);
            this.panelTokenHost.Controls.Add(this.textBox_Token);
            this.panelTokenHost.Location = new System.Drawing.Point(92, 282);
            this.panelTokenHost.Name = "panelTokenHost";
            this.panelTokenHost.Padding = new System.Windows.Forms.Padding(10, 7, 10, 0);
            this.panelTokenHost.Size = new System.Drawing.Size(321, 40);
            this.panelTokenHost.TabIndex = 16;
            // 
            // pictureBoxTokenIcon
            // 
            this.pictureBoxTokenIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTokenIcon.ErrorImage = global::AutoUpdater.Properties.Resources.icon_key;
            this.pictureBoxTokenIcon.Image = global::AutoUpdater.Properties.Resources.icon_email;
            this.pictureBoxTokenIcon.Location = new System.Drawing.Point(0, 10);
            this.pictureBoxTokenIcon.Name = "pictureBoxTokenIcon";
            this.pictureBoxTokenIcon.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxTokenIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTokenIcon.TabIndex = 19;
            this.pictureBoxTokenIcon.TabStop = false;
            // 
            // textBox_Token
            // 
            this.textBox_Token.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Token.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Token.Location = new System.Drawing.Point(10, 7);
            this.textBox_Token.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_Token.Multiline = true;
            this.textBox_Token.Name = "textBox_Token";
            this.textBox_Token.Size = new System.Drawing.Size(301, 33);
            this.textBox_Token.TabIndex = 12;
            this.textBox_Token.WordWrap = false;
            // 
            // button_Login
            // 
            this.button_Login.FlatAppearance.BorderSize = 0;
            this.button_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Login.Image = global::AutoUpdater.Properties.Resources.Login_Button_1__5_;
            this.button_Login.Location = new System.Drawing.Point(92, 411);
            this.button_Login.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(321, 54);
            this.button_Login.TabIndex = 13;
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // checkBox_RememberMe
            // 
            this.checkBox_RememberMe.AutoSize = true;
            this.checkBox_RememberMe.ForeColor = System.Drawing.Color.White;
            this.checkBox_RememberMe.Location = new System.Drawing.Point(92, 356);
            this.checkBox_RememberMe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox_RememberMe.Name = "checkBox_RememberMe";
            this.checkBox_RememberMe.Size = new System.Drawing.Size(133, 24);
            this.checkBox_RememberMe.TabIndex = 12;
            this.checkBox_RememberMe.Text = "Remember Me";
            this.checkBox_RememberMe.UseVisualStyleBackColor = true;
            // 
            // tabPage_Settings
            // 
            this.tabPage_Settings.Controls.Add(this.tlpSettings);
            this.tabPage_Settings.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Settings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Settings.Name = "tabPage_Settings";
            this.tabPage_Settings.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Settings.Size = new System.Drawing.Size(1109, 751);
            this.tabPage_Settings.TabIndex = 2;
            this.tabPage_Settings.Text = "tabPage1";
            this.tabPage_Settings.UseVisualStyleBackColor = true;
            // 
            // tlpSettings
            // 
            this.tlpSettings.AutoSize = true;
            this.tlpSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSettings.ColumnCount = 1;
            this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSettings.Controls.Add(this.cardPaths, 0, 0);
            this.tlpSettings.Controls.Add(this.cardGeneral, 0, 1);
            this.tlpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSettings.Location = new System.Drawing.Point(4, 5);
            this.tlpSettings.Name = "tlpSettings";
            this.tlpSettings.Padding = new System.Windows.Forms.Padding(12);
            this.tlpSettings.RowCount = 3;
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSettings.Size = new System.Drawing.Size(1101, 741);
            this.tlpSettings.TabIndex = 34;
            // 
            // cardPaths
            // 
            this.cardPaths.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cardPaths.Controls.Add(this.cardPathsBorder);
            this.cardPaths.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardPaths.Location = new System.Drawing.Point(12, 12);
            this.cardPaths.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.cardPaths.Name = "cardPaths";
            this.cardPaths.Size = new System.Drawing.Size(1077, 156);
            this.cardPaths.TabIndex = 1;
            // 
            // cardPathsBorder
            // 
            this.cardPathsBorder.Controls.Add(this.cardPathsBody);
            this.cardPathsBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardPathsBorder.Location = new System.Drawing.Point(0, 0);
            this.cardPathsBorder.Name = "cardPathsBorder";
            this.cardPathsBorder.Padding = new System.Windows.Forms.Padding(1);
            this.cardPathsBorder.Size = new System.Drawing.Size(1077, 156);
            this.cardPathsBorder.TabIndex = 0;
            // 
            // cardPathsBody
            // 
            this.cardPathsBody.Controls.Add(this.tlpInnerSpace);
            this.cardPathsBody.Controls.Add(this.labelPathsSubtitle);
            this.cardPathsBody.Controls.Add(this.labelPathsTitle);
            this.cardPathsBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardPathsBody.Location = new System.Drawing.Point(1, 1);
            this.cardPathsBody.Name = "cardPathsBody";
            this.cardPathsBody.Padding = new System.Windows.Forms.Padding(14, 12, 14, 6);
            this.cardPathsBody.Size = new System.Drawing.Size(1075, 154);
            this.cardPathsBody.TabIndex = 0;
            // 
            // tlpInnerSpace
            // 
            this.tlpInnerSpace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpInnerSpace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpInnerSpace.ColumnCount = 2;
            this.tlpInnerSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpInnerSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInnerSpace.Controls.Add(this.labelInnerSpaceFolder, 0, 0);
            this.tlpInnerSpace.Controls.Add(this.panelInnerSpaceInputStrip, 1, 0);
            this.tlpInnerSpace.Controls.Add(this.label_InnerSpaceStatus, 1, 1);
            this.tlpInnerSpace.Location = new System.Drawing.Point(5, 68);
            this.tlpInnerSpace.Name = "tlpInnerSpace";
            this.tlpInnerSpace.Padding = new System.Windows.Forms.Padding(6);
            this.tlpInnerSpace.RowCount = 2;
            this.tlpInnerSpace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInnerSpace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInnerSpace.Size = new System.Drawing.Size(1065, 74);
            this.tlpInnerSpace.TabIndex = 2;
            // 
            // labelInnerSpaceFolder
            // 
            this.labelInnerSpaceFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInnerSpaceFolder.AutoSize = true;
            this.labelInnerSpaceFolder.Location = new System.Drawing.Point(9, 12);
            this.labelInnerSpaceFolder.Name = "labelInnerSpaceFolder";
            this.labelInnerSpaceFolder.Size = new System.Drawing.Size(129, 20);
            this.labelInnerSpaceFolder.TabIndex = 0;
            this.labelInnerSpaceFolder.Text = "InnerSpace Path";
            this.labelInnerSpaceFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelInnerSpaceInputStrip
            // 
            this.panelInnerSpaceInputStrip.Controls.Add(this.button_BrowseInnerSpace);
            this.panelInnerSpaceInputStrip.Controls.Add(this.button_OpenInnerSpaceFolder);
            this.panelInnerSpaceInputStrip.Controls.Add(this.textBox_InnerSpacePath);
            this.panelInnerSpaceInputStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInnerSpaceInputStrip.Location = new System.Drawing.Point(EM_GETLINECOUNT, 6);
            this.panelInnerSpaceInputStrip.Margin = new System.Windows.Forms.Padding(0);
            this.panelInnerSpaceInputStrip.Name = "panelInnerSpaceInputStrip";
            this.panelInnerSpaceInputStrip.Size = new System.Drawing.Size(873, 32);
            this.panelInnerSpaceInputStrip.TabIndex = 1;
            // 
            // button_BrowseInnerSpace
            // 
            this.button_BrowseInnerSpace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_BrowseInnerSpace.Location = new System.Drawing.Point(705, 5);
            this.button_BrowseInnerSpace.Name = "button_BrowseInnerSpace";
            this.button_BrowseInnerSpace.Size = new System.Drawing.Size(75, 27);
            this.button_BrowseInnerSpace.TabIndex = 2;
            this.button_BrowseInnerSpace.Text = "Browse";
            this.button_BrowseInnerSpace.UseVisualStyleBackColor = true;
            this.button_BrowseInnerSpace.Click += new System.EventHandler(this.button_BrowseInnerSpace_Click);
            // 
            // button_OpenInnerSpaceFolder
            // 
            this.button_OpenInnerSpaceFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_OpenInnerSpaceFolder.Enabled = false;
            this.button_OpenInnerSpaceFolder.Location = new System.Drawing.Point(795, 5);
            this.button_OpenInnerSpaceFolder.Name = "button_OpenInnerSpaceFolder";
            this.button_OpenInnerSpaceFolder.Size = new System.Drawing.Size(75, 27);
            this.button_OpenInnerSpaceFolder.TabIndex = 1;
            this.button_OpenInnerSpaceFolder.Text = "Open";
            this.button_OpenInnerSpaceFolder.UseVisualStyleBackColor = true;
            this.button_OpenInnerSpaceFolder.Click += new System.EventHandler(this.button_OpenInnerSpaceFolder_Click);
            // 
            // textBox_InnerSpacePath
            // 
            this.textBox_InnerSpacePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_InnerSpacePath.Location = new System.Drawing.Point(4, 5);
            this.textBox_InnerSpacePath.Name = "textBox_InnerSpacePath";
            this.textBox_InnerSpacePath.ReadOnly = true;
            this.textBox_InnerSpacePath.Size = new System.Drawing.Size(686, 26);
            this.textBox_InnerSpacePath.TabIndex = 0;
            this.textBox_InnerSpacePath.TabStop = false;
            // 
            // label_InnerSpaceStatus
            // 
            this.label_InnerSpaceStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_InnerSpaceStatus.AutoSize = true;
            this.label_InnerSpaceStatus.Location = new System.Drawing.Point(EM_GETLINECOUNT, 46);
            this.label_InnerSpaceStatus.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_InnerSpaceStatus.Name = "label_InnerSpaceStatus";
            this.label_InnerSpaceStatus.Size = new System.Drawing.Size(0, 20);
            this.label_InnerSpaceStatus.TabIndex = 2;
            // 
            // labelPathsSubtitle
            // 
            this.labelPathsSubtitle.AutoSize = true;
            this.labelPathsSubtitle.Location = new System.Drawing.Point(3, 39);
            this.labelPathsSubtitle.Name = "labelPathsSubtitle";
            this.labelPathsSubtitle.Size = new System.Drawing.Size(261, 20);
            this.labelPathsSubtitle.TabIndex = 1;
            this.labelPathsSubtitle.Text = "Set required folders for the updater.";
            // 
            // labelPathsTitle
            // 
            this.labelPathsTitle.AutoSize = true;
            this.labelPathsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPathsTitle.Location = new System.Drawing.Point(3, 12);
            this.labelPathsTitle.Name = "labelPathsTitle";
            this.labelPathsTitle.Size = new System.Drawing.Size(61, 24);
            this.labelPathsTitle.TabIndex = 0;
            this.labelPathsTitle.Text = "Paths";
            // 
            // cardGeneral
            // 
            this.cardGeneral.AutoSize = true;
            this.cardGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cardGeneral.Controls.Add(this.cardGeneralBorder);
            this.cardGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGeneral.Location = new System.Drawing.Point(12, 180);
            this.cardGeneral.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.cardGeneral.Name = "cardGeneral";
            this.cardGeneral.Size = new System.Drawing.Size(1077, 293);
            this.cardGeneral.TabIndex = 3;
            // 
            // cardGeneralBorder
            // 
            this.cardGeneralBorder.AutoSize = true;
            this.cardGeneralBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cardGeneralBorder.Controls.Add(this.cardGeneralBody);
            this.cardGeneralBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGeneralBorder.Location = new System.Drawing.Point(0, 0);
            this.cardGeneralBorder.Name = "cardGeneralBorder";
            this.cardGeneralBorder.Padding = new System.Windows.Forms.Padding(1);
            this.cardGeneralBorder.Size = new System.Drawing.Size(1077, 293);
            this.cardGeneralBorder.TabIndex = 1;
            // 
            // cardGeneralBody
            // 
            this.cardGeneralBody.AutoSize = true;
            this.cardGeneralBody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cardGeneralBody.Controls.Add(this.tlpGeneral);
            this.cardGeneralBody.Controls.Add(this.label9);
            this.cardGeneralBody.Controls.Add(this.label10);
            this.cardGeneralBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGeneralBody.Location = new System.Drawing.Point(1, 1);
            this.cardGeneralBody.Name = "cardGeneralBody";
            this.cardGeneralBody.Padding = new System.Windows.Forms.Padding(14, 12, 14, 6);
            this.cardGeneralBody.Size = new System.Drawing.Size(1075, 291);
            this.cardGeneralBody.TabIndex = 0;
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGeneral.ColumnCount = 2;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.Controls.Add(this.panel8, 1, 3);
            this.tlpGeneral.Controls.Add(this.toggleSuppressDownloadErrorPopups, 0, 3);
            this.tlpGeneral.Controls.Add(this.toggleCheckUpdatesStartup, 0, 2);
            this.tlpGeneral.Controls.Add(this.panelCheckUpdatesStartupText, 1, 2);
            this.tlpGeneral.Controls.Add(this.panelDetailedLoggingText, 1, 1);
            this.tlpGeneral.Controls.Add(this.toggleDeveloperMode, 0, 0);
            this.tlpGeneral.Controls.Add(this.panelDeveloperModeText, 1, 0);
            this.tlpGeneral.Controls.Add(this.toggleDetailedLogging, 0, 1);
            this.tlpGeneral.Location = new System.Drawing.Point(5, 74);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.Padding = new System.Windows.Forms.Padding(6);
            this.tlpGeneral.RowCount = 4;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.Size = new System.Drawing.Size(1065, 208);
            this.tlpGeneral.TabIndex = 2;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label1);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(59, 156);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(997, 43);
            this.panel8.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(746, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "When enabled, download errors will not display popup messages. Errors will still " +
    "appear in Recent Activity.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(279, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Suppress Download Error Popups";
            // 
            // toggleSuppressDownloadErrorPopups
            // 
            this.toggleSuppressDownloadErrorPopups.Dock = System.Windows.Forms.DockStyle.Top;
            this.toggleSuppressDownloadErrorPopups.FlatAppearance.BorderSize = 0;
            this.toggleSuppressDownloadErrorPopups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleSuppressDownloadErrorPopups.Location = new System.Drawing.Point(9, 156);
            this.toggleSuppressDownloadErrorPopups.Name = "toggleSuppressDownloadErrorPopups";
            this.toggleSuppressDownloadErrorPopups.Size = new System.Drawing.Size(44, 40);
            this.toggleSuppressDownloadErrorPopups.TabIndex = 42;
            this.toggleSuppressDownloadErrorPopups.UseVisualStyleBackColor = true;
            this.toggleSuppressDownloadErrorPopups.CheckedChanged += new System.EventHandler(this.toggleSuppressDownloadErrorPopups_CheckedChanged);
            // 
            // toggleCheckUpdatesStartup
            // 
            this.toggleCheckUpdatesStartup.Dock = System.Windows.Forms.DockStyle.Top;
            this.toggleCheckUpdatesStartup.FlatAppearance.BorderSize = 0;
            this.toggleCheckUpdatesStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleCheckUpdatesStartup.Location = new System.Drawing.Point(9, 107);
            this.toggleCheckUpdatesStartup.Name = "toggleCheckUpdatesStartup";
            this.toggleCheckUpdatesStartup.Size = new System.Drawing.Size(44, 40);
            this.toggleCheckUpdatesStartup.TabIndex = 41;
            this.toggleCheckUpdatesStartup.UseVisualStyleBackColor = true;
            this.toggleCheckUpdatesStartup.CheckedChanged += new System.EventHandler(this.toggleCheckUpdatesStartup_CheckedChanged);
            // 
            // panelCheckUpdatesStartupText
            // 
            this.panelCheckUpdatesStartupText.Controls.Add(this.label11);
            this.panelCheckUpdatesStartupText.Controls.Add(this.label12);
            this.panelCheckUpdatesStartupText.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCheckUpdatesStartupText.Location = new System.Drawing.Point(59, 107);
            this.panelCheckUpdatesStartupText.Name = "panelCheckUpdatesStartupText";
            this.panelCheckUpdatesStartupText.Size = new System.Drawing.Size(997, 43);
            this.panelCheckUpdatesStartupText.TabIndex = 39;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(490, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "Automatically checks for Auto Updater updates when the app starts.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(249, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "Check for Updates on Startup";
            // 
            // panelDetailedLoggingText
            // 
            this.panelDetailedLoggingText.Controls.Add(this.label7);
            this.panelDetailedLoggingText.Controls.Add(this.label8);
            this.panelDetailedLoggingText.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDetailedLoggingText.Location = new System.Drawing.Point(59, 58);
            this.panelDetailedLoggingText.Name = "panelDetailedLoggingText";
            this.panelDetailedLoggingText.Size = new System.Drawing.Size(997, 43);
            this.panelDetailedLoggingText.TabIndex = 37;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(676, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "Automatically saves a detailed log file from Recent Activity after a download session completes.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(EM_GETFIRSTVISIBLELINE, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "Enable Detailed Logging";
            // 
            // toggleDeveloperMode
            // 
            this.toggleDeveloperMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.toggleDeveloperMode.FlatAppearance.BorderSize = 0;
            this.toggleDeveloperMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleDeveloperMode.Location = new System.Drawing.Point(9, 9);
            this.toggleDeveloperMode.Name = "toggleDeveloperMode";
            this.toggleDeveloperMode.Size = new System.Drawing.Size(44, 40);
            this.toggleDeveloperMode.TabIndex = 34;
            this.toggleDeveloperMode.UseVisualStyleBackColor = true;
            this.toggleDeveloperMode.CheckedChanged += new System.EventHandler(this.checkBox_DeveloperMode_CheckedChanged);
            // 
            // panelDeveloperModeText
            // 
            this.panelDeveloperModeText.Controls.Add(this.labelDeveloperModeDescription);
            this.panelDeveloperModeText.Controls.Add(this.labelDeveloperModeTitle);
            this.panelDeveloperModeText.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDeveloperModeText.Location = new System.Drawing.Point(59, 9);
            this.panelDeveloperModeText.Name = "panelDeveloperModeText";
            this.panelDeveloperModeText.Size = new System.Drawing.Size(997, 43);
            this.panelDeveloperModeText.TabIndex = 35;
            // 
            // labelDeveloperModeDescription
            // 
            this.labelDeveloperModeDescription.AutoSize = true;
            this.labelDeveloperModeDescription.Location = new System.Drawing.Point(21, 20);
            this.labelDeveloperModeDescription.Name = "labelDeveloperModeDescription";
            this.labelDeveloperModeDescription.Size = new System.Drawing.Size(463, 20);
            this.labelDeveloperModeDescription.TabIndex = 1;
            this.labelDeveloperModeDescription.Text = "Disables downloading of files. Everything else functions normally.";
            // 
            // labelDeveloperModeTitle
            // 
            this.labelDeveloperModeTitle.AutoSize = true;
            this.labelDeveloperModeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeveloperModeTitle.Location = new System.Drawing.Point(3, 1);
            this.labelDeveloperModeTitle.Name = "labelDeveloperModeTitle";
            this.labelDeveloperModeTitle.Size = new System.Drawing.Size(139, 20);
            this.labelDeveloperModeTitle.TabIndex = 0;
            this.labelDeveloperModeTitle.Text = "Developer Mode";
            // 
            // toggleDetailedLogging
            // 
            this.toggleDetailedLogging.Dock = System.Windows.Forms.DockStyle.Top;
            this.toggleDetailedLogging.FlatAppearance.BorderSize = 0;
            this.toggleDetailedLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleDetailedLogging.Location = new System.Drawing.Point(9, 58);
            this.toggleDetailedLogging.Name = "toggleDetailedLogging";
            this.toggleDetailedLogging.Size = new System.Drawing.Size(44, 40);
            this.toggleDetailedLogging.TabIndex = 40;
            this.toggleDetailedLogging.UseVisualStyleBackColor = true;
            this.toggleDetailedLogging.CheckedChanged += new System.EventHandler(this.toggleDetailedLoging_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(265, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = "Configure how the updater behaves.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "General";
            // 
            // tabPage_ManageManifests
            // 
            this.tabPage_ManageManifests.Controls.Add(this.tabPage_Manifest);
            this.tabPage_ManageManifests.Location = new System.Drawing.Point(4, 4);
            this.tabPage_ManageManifests.Name = "tabPage_ManageManifests";
            this.tabPage_ManageManifests.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ManageManifests.Size = new System.Drawing.Size(1109, 751);
            this.tabPage_ManageManifests.TabIndex = 4;
            this.tabPage_ManageManifests.Text = "Manifests";
            this.tabPage_ManageManifests.UseVisualStyleBackColor = true;
            // 
            // tabPage_Manifest
            // 
            this.tabPage_Manifest.ColumnCount = 1;
            this.tabPage_Manifest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPage_Manifest.Controls.Add(this.tlpManifestRoot, 0, 0);
            this.tabPage_Manifest.Controls.Add(this.panelManifestSetupCard, 0, 1);
            this.tabPage_Manifest.Controls.Add(this.splitManifestBody, 0, 2);
            this.tabPage_Manifest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage_Manifest.Location = new System.Drawing.Point(3, 3);
            this.tabPage_Manifest.Name = "tabPage_Manifest";
            this.tabPage_Manifest.RowCount = 3;
            this.tabPage_Manifest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tabPage_Manifest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tabPage_Manifest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPage_Manifest.Size = new System.Drawing.Size(1103, 745);
            this.tabPage_Manifest.TabIndex = 0;
            // 
            // tlpManifestRoot
            // 
            this.tlpManifestRoot.Controls.Add(this.flowManifestHeaderRight);
            this.tlpManifestRoot.Controls.Add(this.lblManifestSubtitle);
            this.tlpManifestRoot.Controls.Add(this.lblManifestTitle);
            this.tlpManifestRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestRoot.Location = new System.Drawing.Point(3, 3);
            this.tlpManifestRoot.Name = "tlpManifestRoot";
            this.tlpManifestRoot.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.tlpManifestRoot.Size = new System.Drawing.Size(1097, 52);
            this.tlpManifestRoot.TabIndex = 0;
            // 
            // flowManifestHeaderRight
            // 
            this.flowManifestHeaderRight.AutoSize = true;
            this.flowManifestHeaderRight.Controls.Add(this.lblManifestStatus);
            this.flowManifestHeaderRight.Controls.Add(this.btnManifestScan);
            this.flowManifestHeaderRight.Controls.Add(this.btnManifestSave);
            this.flowManifestHeaderRight.Controls.Add(this.btnManifestLoad);
            this.flowManifestHeaderRight.Controls.Add(this.btnManifestRevert);
            this.flowManifestHeaderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowManifestHeaderRight.Location = new System.Drawing.Point(495, 10);
            this.flowManifestHeaderRight.Margin = new System.Windows.Forms.Padding(0);
            this.flowManifestHeaderRight.Name = "flowManifestHeaderRight";
            this.flowManifestHeaderRight.Size = new System.Drawing.Size(590, 32);
            this.flowManifestHeaderRight.TabIndex = 2;
            this.flowManifestHeaderRight.WrapContents = false;
            // 
            // lblManifestStatus
            // 
            this.lblManifestStatus.AutoSize = true;
            this.lblManifestStatus.Location = new System.Drawing.Point(0, 8);
            this.lblManifestStatus.Margin = new System.Windows.Forms.Padding(0, 8, 10, 0);
            this.lblManifestStatus.Name = "lblManifestStatus";
            this.lblManifestStatus.Size = new System.Drawing.Size(102, 20);
            this.lblManifestStatus.TabIndex = 0;
            this.lblManifestStatus.Text = "Not Scanned";
            // 
            // btnManifestScan
            // 
            this.btnManifestScan.AutoSize = true;
            this.btnManifestScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManifestScan.Location = new System.Drawing.Point(118, 0);
            this.btnManifestScan.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnManifestScan.Name = "btnManifestScan";
            this.btnManifestScan.Size = new System.Drawing.Size(107, 32);
            this.btnManifestScan.TabIndex = 1;
            this.btnManifestScan.Text = "Scan Folder";
            this.btnManifestScan.UseVisualStyleBackColor = true;
            // 
            // btnManifestSave
            // 
            this.btnManifestSave.AutoSize = true;
            this.btnManifestSave.Enabled = false;
            this.btnManifestSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManifestSave.Location = new System.Drawing.Point(231, 0);
            this.btnManifestSave.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnManifestSave.Name = "btnManifestSave";
            this.btnManifestSave.Size = new System.Drawing.Size(122, 32);
            this.btnManifestSave.TabIndex = 2;
            this.btnManifestSave.Text = "Save Manifest";
            this.btnManifestSave.UseVisualStyleBackColor = true;
            this.btnManifestSave.Click += new System.EventHandler(this.btnManifestSave_Click);
            // 
            // btnManifestLoad
            // 
            this.btnManifestLoad.AutoSize = true;
            this.btnManifestLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManifestLoad.Location = new System.Drawing.Point(359, 0);
            this.btnManifestLoad.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnManifestLoad.Name = "btnManifestLoad";
            this.btnManifestLoad.Size = new System.Drawing.Size(122, 32);
            this.btnManifestLoad.TabIndex = 3;
            this.btnManifestLoad.Text = "Load Manifest";
            this.btnManifestLoad.UseVisualStyleBackColor = true;
            // 
            // btnManifestRevert
            // 
            this.btnManifestRevert.AutoSize = true;
            this.btnManifestRevert.Enabled = false;
            this.btnManifestRevert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManifestRevert.Location = new System.Drawing.Point(487, 0);
            this.btnManifestRevert.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnManifestRevert.Name = "btnManifestRevert";
            this.btnManifestRevert.Size = new System.Drawing.Size(103, 32);
            this.btnManifestRevert.TabIndex = 4;
            this.btnManifestRevert.Text = "Revert";
            this.btnManifestRevert.UseVisualStyleBackColor = true;
            // 
            // lblManifestSubtitle
            // 
            this.lblManifestSubtitle.AutoSize = true;
            this.lblManifestSubtitle.Location = new System.Drawing.Point(3, 27);
            this.lblManifestSubtitle.Name = "lblManifestSubtitle";
            this.lblManifestSubtitle.Size = new System.Drawing.Size(244, 20);
            this.lblManifestSubtitle.TabIndex = 1;
            this.lblManifestSubtitle.Text = "Game • Build • Source → Output";
            // 
            // lblManifestTitle
            // 
            this.lblManifestTitle.AutoSize = true;
            this.lblManifestTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManifestTitle.Location = new System.Drawing.Point(3, 3);
            this.lblManifestTitle.Name = "lblManifestTitle";
            this.lblManifestTitle.Size = new System.Drawing.Size(159, 24);
            this.lblManifestTitle.TabIndex = 0;
            this.lblManifestTitle.Text = "Manifest Builder";
            // 
            // panelManifestSetupCard
            // 
            this.panelManifestSetupCard.Controls.Add(this.panelManifestSetupDivider);
            this.panelManifestSetupCard.Controls.Add(this.tlpManifestSetup);
            this.panelManifestSetupCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManifestSetupCard.Location = new System.Drawing.Point(3, 61);
            this.panelManifestSetupCard.Name = "panelManifestSetupCard";
            this.panelManifestSetupCard.Padding = new System.Windows.Forms.Padding(12, 12, 12, 3);
            this.panelManifestSetupCard.Size = new System.Drawing.Size(1097, 174);
            this.panelManifestSetupCard.TabIndex = 1;
            // 
            // panelManifestSetupDivider
            // 
            this.panelManifestSetupDivider.BackColor = System.Drawing.Color.White;
            this.panelManifestSetupDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelManifestSetupDivider.Location = new System.Drawing.Point(12, 170);
            this.panelManifestSetupDivider.Margin = new System.Windows.Forms.Padding(0);
            this.panelManifestSetupDivider.Name = "panelManifestSetupDivider";
            this.panelManifestSetupDivider.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelManifestSetupDivider.Size = new System.Drawing.Size(1073, 1);
            this.panelManifestSetupDivider.TabIndex = 3;
            // 
            // tlpManifestSetup
            // 
            this.tlpManifestSetup.ColumnCount = 2;
            this.tlpManifestSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpManifestSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpManifestSetup.Controls.Add(this.tlpManifestOutputRow, 0, 2);
            this.tlpManifestSetup.Controls.Add(this.panelManifestGame, 0, 0);
            this.tlpManifestSetup.Controls.Add(this.panelManifestBuild, 1, 0);
            this.tlpManifestSetup.Controls.Add(this.tlpManifestSourceRow, 0, 1);
            this.tlpManifestSetup.Controls.Add(this.flowManifestSetupOptions, 0, 3);
            this.tlpManifestSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestSetup.Location = new System.Drawing.Point(12, 12);
            this.tlpManifestSetup.Name = "tlpManifestSetup";
            this.tlpManifestSetup.RowCount = 4;
            this.tlpManifestSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpManifestSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpManifestSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpManifestSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpManifestSetup.Size = new System.Drawing.Size(1073, 159);
            this.tlpManifestSetup.TabIndex = 0;
            // 
            // tlpManifestOutputRow
            // 
            this.tlpManifestOutputRow.ColumnCount = 3;
            this.tlpManifestSetup.SetColumnSpan(this.tlpManifestOutputRow, 2);
            this.tlpManifestOutputRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpManifestOutputRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestOutputRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpManifestOutputRow.Controls.Add(this.lblManifestOutput, 0, 0);
            this.tlpManifestOutputRow.Controls.Add(this.txtManifestOutputPath, 1, 0);
            this.tlpManifestOutputRow.Controls.Add(this.btnBrowseManifestOutput, 2, 0);
            this.tlpManifestOutputRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestOutputRow.Location = new System.Drawing.Point(0, 68);
            this.tlpManifestOutputRow.Margin = new System.Windows.Forms.Padding(0);
            this.tlpManifestOutputRow.Name = "tlpManifestOutputRow";
            this.tlpManifestOutputRow.RowCount = 1;
            this.tlpManifestOutputRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestOutputRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpManifestOutputRow.Size = new System.Drawing.Size(1073, 34);
            this.tlpManifestOutputRow.TabIndex = 3;
            // 
            // lblManifestOutput
            // 
            this.lblManifestOutput.AutoSize = true;
            this.lblManifestOutput.Location = new System.Drawing.Point(3, 0);
            this.lblManifestOutput.Name = "lblManifestOutput";
            this.lblManifestOutput.Size = new System.Drawing.Size(58, 20);
            this.lblManifestOutput.TabIndex = 0;
            this.lblManifestOutput.Text = "Output";
            // 
            // txtManifestOutputPath
            // 
            this.txtManifestOutputPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtManifestOutputPath.Location = new System.Drawing.Point(93, 3);
            this.txtManifestOutputPath.Name = "txtManifestOutputPath";
            this.txtManifestOutputPath.Size = new System.Drawing.Size(887, 26);
            this.txtManifestOutputPath.TabIndex = 1;
            // 
            // btnBrowseManifestOutput
            // 
            this.btnBrowseManifestOutput.Location = new System.Drawing.Point(986, 3);
            this.btnBrowseManifestOutput.Name = "btnBrowseManifestOutput";
            this.btnBrowseManifestOutput.Size = new System.Drawing.Size(75, 26);
            this.btnBrowseManifestOutput.TabIndex = 2;
            this.btnBrowseManifestOutput.Text = "Browse";
            this.btnBrowseManifestOutput.UseVisualStyleBackColor = true;
            // 
            // panelManifestGame
            // 
            this.panelManifestGame.Controls.Add(this.cmbManifestBuild);
            this.panelManifestGame.Controls.Add(this.cmbManifestGame);
            this.panelManifestGame.Controls.Add(this.lblManifestBuild);
            this.panelManifestGame.Controls.Add(this.lblManifestGame);
            this.panelManifestGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManifestGame.Location = new System.Drawing.Point(0, 0);
            this.panelManifestGame.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.panelManifestGame.Name = "panelManifestGame";
            this.panelManifestGame.Size = new System.Drawing.Size(526, 34);
            this.panelManifestGame.TabIndex = 0;
            // 
            // cmbManifestBuild
            // 
            this.cmbManifestBuild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManifestBuild.FormattingEnabled = true;
            this.cmbManifestBuild.Location = new System.Drawing.Point(324, -3);
            this.cmbManifestBuild.Name = "cmbManifestBuild";
            this.cmbManifestBuild.Size = new System.Drawing.Size(200, 28);
            this.cmbManifestBuild.TabIndex = 3;
            // 
            // cmbManifestGame
            // 
            this.cmbManifestGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManifestGame.FormattingEnabled = true;
            this.cmbManifestGame.Location = new System.Drawing.Point(59, -3);
            this.cmbManifestGame.Name = "cmbManifestGame";
            this.cmbManifestGame.Size = new System.Drawing.Size(200, 28);
            this.cmbManifestGame.TabIndex = 1;
            this.cmbManifestGame.TabStop = false;
            // 
            // lblManifestBuild
            // 
            this.lblManifestBuild.AutoSize = true;
            this.lblManifestBuild.Location = new System.Drawing.Point(274, 0);
            this.lblManifestBuild.Name = "lblManifestBuild";
            this.lblManifestBuild.Size = new System.Drawing.Size(44, 20);
            this.lblManifestBuild.TabIndex = 2;
            this.lblManifestBuild.Text = "Build";
            this.lblManifestBuild.Click += new System.EventHandler(this.lblManifestBuild_Click);
            // 
            // lblManifestGame
            // 
            this.lblManifestGame.AutoSize = true;
            this.lblManifestGame.Location = new System.Drawing.Point(0, 0);
            this.lblManifestGame.Name = "lblManifestGame";
            this.lblManifestGame.Size = new System.Drawing.Size(53, 20);
            this.lblManifestGame.TabIndex = 0;
            this.lblManifestGame.Text = "Game";
            // 
            // panelManifestBuild
            // 
            this.panelManifestBuild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManifestBuild.Location = new System.Drawing.Point(546, 0);
            this.panelManifestBuild.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panelManifestBuild.Name = "panelManifestBuild";
            this.panelManifestBuild.Size = new System.Drawing.Size(527, 34);
            this.panelManifestBuild.TabIndex = 1;
            // 
            // tlpManifestSourceRow
            // 
            this.tlpManifestSourceRow.ColumnCount = 3;
            this.tlpManifestSetup.SetColumnSpan(this.tlpManifestSourceRow, 2);
            this.tlpManifestSourceRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpManifestSourceRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestSourceRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpManifestSourceRow.Controls.Add(this.lblManifestSource, 0, 0);
            this.tlpManifestSourceRow.Controls.Add(this.txtManifestSourcePath, 1, 0);
            this.tlpManifestSourceRow.Controls.Add(this.btnBrowseManifestSource, 2, 0);
            this.tlpManifestSourceRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestSourceRow.Location = new System.Drawing.Point(0, 34);
            this.tlpManifestSourceRow.Margin = new System.Windows.Forms.Padding(0);
            this.tlpManifestSourceRow.Name = "tlpManifestSourceRow";
            this.tlpManifestSourceRow.RowCount = 1;
            this.tlpManifestSourceRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestSourceRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpManifestSourceRow.Size = new System.Drawing.Size(1073, 34);
            this.tlpManifestSourceRow.TabIndex = 2;
            // 
            // lblManifestSource
            // 
            this.lblManifestSource.AutoSize = true;
            this.lblManifestSource.Location = new System.Drawing.Point(3, 0);
            this.lblManifestSource.Name = "lblManifestSource";
            this.lblManifestSource.Size = new System.Drawing.Size(60, 20);
            this.lblManifestSource.TabIndex = 0;
            this.lblManifestSource.Text = "Source";
            // 
            // txtManifestSourcePath
            // 
            this.txtManifestSourcePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtManifestSourcePath.Location = new System.Drawing.Point(93, 3);
            this.txtManifestSourcePath.Name = "txtManifestSourcePath";
            this.txtManifestSourcePath.Size = new System.Drawing.Size(887, 26);
            this.txtManifestSourcePath.TabIndex = 1;
            // 
            // btnBrowseManifestSource
            // 
            this.btnBrowseManifestSource.Location = new System.Drawing.Point(986, 3);
            this.btnBrowseManifestSource.Name = "btnBrowseManifestSource";
            this.btnBrowseManifestSource.Size = new System.Drawing.Size(75, 26);
            this.btnBrowseManifestSource.TabIndex = 2;
            this.btnBrowseManifestSource.Text = "Browse";
            this.btnBrowseManifestSource.UseVisualStyleBackColor = true;
            // 
            // flowManifestSetupOptions
            // 
            this.tlpManifestSetup.SetColumnSpan(this.flowManifestSetupOptions, 2);
            this.flowManifestSetupOptions.Controls.Add(this.chkManifestRememberPaths);
            this.flowManifestSetupOptions.Controls.Add(this.lblManifestRememberPaths);
            this.flowManifestSetupOptions.Controls.Add(this.lblManifestResolvedName);
            this.flowManifestSetupOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowManifestSetupOptions.Location = new System.Drawing.Point(3, 105);
            this.flowManifestSetupOptions.Name = "flowManifestSetupOptions";
            this.flowManifestSetupOptions.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flowManifestSetupOptions.Size = new System.Drawing.Size(1067, 51);
            this.flowManifestSetupOptions.TabIndex = 4;
            this.flowManifestSetupOptions.WrapContents = false;
            // 
            // chkManifestRememberPaths
            // 
            this.chkManifestRememberPaths.FlatAppearance.BorderSize = 0;
            this.chkManifestRememberPaths.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkManifestRememberPaths.Location = new System.Drawing.Point(0, 8);
            this.chkManifestRememberPaths.Margin = new System.Windows.Forms.Padding(0, 0, 18, 0);
            this.chkManifestRememberPaths.Name = "chkManifestRememberPaths";
            this.chkManifestRememberPaths.Size = new System.Drawing.Size(80, 40);
            this.chkManifestRememberPaths.TabIndex = 3;
            this.chkManifestRememberPaths.UseVisualStyleBackColor = true;
            // 
            // lblManifestRememberPaths
            // 
            this.lblManifestRememberPaths.AutoSize = true;
            this.lblManifestRememberPaths.Location = new System.Drawing.Point(98, 8);
            this.lblManifestRememberPaths.Margin = new System.Windows.Forms.Padding(0);
            this.lblManifestRememberPaths.Name = "lblManifestRememberPaths";
            this.lblManifestRememberPaths.Size = new System.Drawing.Size(315, 20);
            this.lblManifestRememberPaths.TabIndex = 5;
            this.lblManifestRememberPaths.Text = "Remember these paths for this Game/Build";
            // 
            // lblManifestResolvedName
            // 
            this.lblManifestResolvedName.AutoSize = true;
            this.lblManifestResolvedName.Location = new System.Drawing.Point(453, 8);
            this.lblManifestResolvedName.Margin = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.lblManifestResolvedName.Name = "lblManifestResolvedName";
            this.lblManifestResolvedName.Size = new System.Drawing.Size(137, 20);
            this.lblManifestResolvedName.TabIndex = 4;
            this.lblManifestResolvedName.Text = "Manifest: (not set)";
            // 
            // splitManifestBody
            // 
            this.splitManifestBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitManifestBody.Location = new System.Drawing.Point(3, 241);
            this.splitManifestBody.Name = "splitManifestBody";
            // 
            // splitManifestBody.Panel1
            // 
            this.splitManifestBody.Panel1.Controls.Add(this.tlpManifestLeft);
            this.splitManifestBody.Panel1MinSize = 260;
            // 
            // splitManifestBody.Panel2
            // 
            this.splitManifestBody.Panel2.Controls.Add(this.tlpManifestRight);
            this.splitManifestBody.Panel2MinSize = RecentActivityMaxLines;
            this.splitManifestBody.Size = new System.Drawing.Size(1097, 501);
            this.splitManifestBody.SplitterDistance = 320;
            this.splitManifestBody.SplitterWidth = 6;
            this.splitManifestBody.TabIndex = 2;
            // 
            // tlpManifestLeft
            // 
            this.tlpManifestLeft.ColumnCount = 1;
            this.tlpManifestLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestLeft.Controls.Add(this.panelManifestFilters, 0, 0);
            this.tlpManifestLeft.Controls.Add(this.treeManifestSource, 0, 1);
            this.tlpManifestLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestLeft.Location = new System.Drawing.Point(0, 0);
            this.tlpManifestLeft.Name = "tlpManifestLeft";
            this.tlpManifestLeft.RowCount = 2;
            this.tlpManifestLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpManifestLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestLeft.Size = new System.Drawing.Size(320, 501);
            this.tlpManifestLeft.TabIndex = 0;
            // 
            // panelManifestFilters
            // 
            this.panelManifestFilters.Controls.Add(this.tlpManifestFiltersInner);
            this.panelManifestFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManifestFilters.Location = new System.Drawing.Point(3, 3);
            this.panelManifestFilters.Name = "panelManifestFilters";
            this.panelManifestFilters.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.panelManifestFilters.Size = new System.Drawing.Size(314, 80);
            this.panelManifestFilters.TabIndex = 0;
            // 
            // tlpManifestFiltersInner
            // 
            this.tlpManifestFiltersInner.ColumnCount = 1;
            this.tlpManifestFiltersInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestFiltersInner.Controls.Add(this.txtManifestSearch, 0, 0);
            this.tlpManifestFiltersInner.Controls.Add(this.flowManifestFilterChips, 0, 1);
            this.tlpManifestFiltersInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestFiltersInner.Location = new System.Drawing.Point(0, 10);
            this.tlpManifestFiltersInner.Name = "tlpManifestFiltersInner";
            this.tlpManifestFiltersInner.RowCount = 2;
            this.tlpManifestFiltersInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpManifestFiltersInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestFiltersInner.Size = new System.Drawing.Size(314, 60);
            this.tlpManifestFiltersInner.TabIndex = 0;
            // 
            // txtManifestSearch
            // 
            this.txtManifestSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtManifestSearch.Location = new System.Drawing.Point(3, 3);
            this.txtManifestSearch.Name = "txtManifestSearch";
            this.txtManifestSearch.Size = new System.Drawing.Size(308, 26);
            this.txtManifestSearch.TabIndex = 0;
            this.txtManifestSearch.Text = "Search...";
            // 
            // flowManifestFilterChips
            // 
            this.flowManifestFilterChips.Controls.Add(this.label6);
            this.flowManifestFilterChips.Controls.Add(this.rbManifestAll);
            this.flowManifestFilterChips.Controls.Add(this.rbManifestIncluded);
            this.flowManifestFilterChips.Controls.Add(this.rbManifestExcluded);
            this.flowManifestFilterChips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowManifestFilterChips.Location = new System.Drawing.Point(3, 35);
            this.flowManifestFilterChips.Name = "flowManifestFilterChips";
            this.flowManifestFilterChips.Size = new System.Drawing.Size(308, 22);
            this.flowManifestFilterChips.TabIndex = 1;
            this.flowManifestFilterChips.WrapContents = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label6.Size = new System.Drawing.Size(48, 24);
            this.label6.TabIndex = 3;
            this.label6.Text = "Filter:";
            // 
            // rbManifestAll
            // 
            this.rbManifestAll.AutoSize = true;
            this.rbManifestAll.Checked = true;
            this.rbManifestAll.Location = new System.Drawing.Point(57, 3);
            this.rbManifestAll.Name = "rbManifestAll";
            this.rbManifestAll.Size = new System.Drawing.Size(44, 24);
            this.rbManifestAll.TabIndex = 0;
            this.rbManifestAll.TabStop = true;
            this.rbManifestAll.Text = "All";
            this.rbManifestAll.UseVisualStyleBackColor = true;
            // 
            // rbManifestIncluded
            // 
            this.rbManifestIncluded.AutoSize = true;
            this.rbManifestIncluded.Location = new System.Drawing.Point(107, 3);
            this.rbManifestIncluded.Name = "rbManifestIncluded";
            this.rbManifestIncluded.Size = new System.Drawing.Size(88, 24);
            this.rbManifestIncluded.TabIndex = 1;
            this.rbManifestIncluded.TabStop = true;
            this.rbManifestIncluded.Text = "Included";
            this.rbManifestIncluded.UseVisualStyleBackColor = true;
            // 
            // rbManifestExcluded
            // 
            this.rbManifestExcluded.AutoSize = true;
            this.rbManifestExcluded.Location = new System.Drawing.Point(201, 3);
            this.rbManifestExcluded.Name = "rbManifestExcluded";
            this.rbManifestExcluded.Size = new System.Drawing.Size(92, 24);
            this.rbManifestExcluded.TabIndex = 2;
            this.rbManifestExcluded.TabStop = true;
            this.rbManifestExcluded.Text = "Excluded";
            this.rbManifestExcluded.UseVisualStyleBackColor = true;
            // 
            // treeManifestSource
            // 
            this.treeManifestSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeManifestSource.CheckBoxes = true;
            this.treeManifestSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeManifestSource.HideSelection = false;
            this.treeManifestSource.Location = new System.Drawing.Point(3, 89);
            this.treeManifestSource.Name = "treeManifestSource";
            this.treeManifestSource.Size = new System.Drawing.Size(314, 409);
            this.treeManifestSource.TabIndex = 1;
            // 
            // tlpManifestRight
            // 
            this.tlpManifestRight.ColumnCount = 1;
            this.tlpManifestRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestRight.Controls.Add(this.dgvManifestEntries, 0, 0);
            this.tlpManifestRight.Controls.Add(this.panelManifestBulk, 0, 1);
            this.tlpManifestRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManifestRight.Location = new System.Drawing.Point(0, 0);
            this.tlpManifestRight.Name = "tlpManifestRight";
            this.tlpManifestRight.RowCount = 2;
            this.tlpManifestRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManifestRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpManifestRight.Size = new System.Drawing.Size(771, 501);
            this.tlpManifestRight.TabIndex = 0;
            // 
            // dgvManifestEntries
            // 
            this.dgvManifestEntries.AllowUserToAddRows = false;
            this.dgvManifestEntries.AllowUserToDeleteRows = false;
            this.dgvManifestEntries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvManifestEntries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvManifestEntries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIncluded,
            this.colMinLevel,
            this.colManifestPath,
            this.colFolderPath,
            this.colType,
            this.colManifestSize,
            this.colModified,
            this.colHash});
            this.dgvManifestEntries.ContextMenuStrip = this.cmsManifestGrid;
            this.dgvManifestEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvManifestEntries.Location = new System.Drawing.Point(3, 3);
            this.dgvManifestEntries.Name = "dgvManifestEntries";
            this.dgvManifestEntries.RowHeadersVisible = false;
            this.dgvManifestEntries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvManifestEntries.Size = new System.Drawing.Size(765, 415);
            this.dgvManifestEntries.TabIndex = 0;
            // 
            // colIncluded
            // 
            this.colIncluded.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colIncluded.Frozen = true;
            this.colIncluded.HeaderText = "Included";
            this.colIncluded.Name = "colIncluded";
            this.colIncluded.Width = 76;
            // 
            // colMinLevel
            // 
            this.colMinLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colMinLevel.Frozen = true;
            this.colMinLevel.HeaderText = "Level";
            this.colMinLevel.Name = "colMinLevel";
            this.colMinLevel.Width = 52;
            // 
            // colManifestPath
            // 
            this.colManifestPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colManifestPath.Frozen = true;
            this.colManifestPath.HeaderText = "File";
            this.colManifestPath.Name = "colManifestPath";
            this.colManifestPath.Width = 59;
            // 
            // colFolderPath
            // 
            this.colFolderPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFolderPath.HeaderText = "Folder";
            this.colFolderPath.Name = "colFolderPath";
            this.colFolderPath.ReadOnly = true;
            this.colFolderPath.Width = 79;
            // 
            // colType
            // 
            this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.Width = 65;
            // 
            // colManifestSize
            // 
            this.colManifestSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colManifestSize.HeaderText = "Size";
            this.colManifestSize.Name = "colManifestSize";
            this.colManifestSize.Width = 85;
            // 
            // colModified
            // 
            this.colModified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colModified.HeaderText = "Modified";
            this.colModified.Name = "colModified";
            this.colModified.Width = 94;
            // 
            // colHash
            // 
            this.colHash.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colHash.HeaderText = "SHA256";
            this.colHash.Name = "colHash";
            this.colHash.Width = 95;
            // 
            // cmsManifestGrid
            // 
            this.cmsManifestGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetMinLevel,
            this.miInclude,
            this.miExclude,
            this.toolStripSeparator5,
            this.miCopyPath});
            this.cmsManifestGrid.Name = "cmsManifestGrid";
            this.cmsManifestGrid.Size = new System.Drawing.Size(185, 98);
            // 
            // miSetMinLevel
            // 
            this.miSetMinLevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLevel1,
            this.miLevel2,
            this.miLevel3,
            this.miLevel4,
            this.miLevel5});
            this.miSetMinLevel.Name = "miSetMinLevel";
            this.miSetMinLevel.Size = new System.Drawing.Size(184, 22);
            this.miSetMinLevel.Text = "Set Min Membership";
            // 
            // miLevel1
            // 
            this.miLevel1.Name = "miLevel1";
            this.miLevel1.Size = new System.Drawing.Size(110, 22);
            this.miLevel1.Text = "Level 1";
            // 
            // miLevel2
            // 
            this.miLevel2.Name = "miLevel2";
            this.miLevel2.Size = new System.Drawing.Size(110, 22);
            this.miLevel2.Text = "Level 2";
            // 
            // miLevel3
            // 
            this.miLevel3.Name = "miLevel3";
            this.miLevel3.Size = new System.Drawing.Size(110, 22);
            this.miLevel3.Text = "Level 3";
            // 
            // miLevel4
            // 
            this.miLevel4.Name = "miLevel4";
            this.miLevel4.Size = new System.Drawing.Size(110, 22);
            this.miLevel4.Text = "Level 4";
            // 
            // miLevel5
            // 
            this.miLevel5.Name = "miLevel5";
            this.miLevel5.Size = new System.Drawing.Size(110, 22);
            this.miLevel5.Text = "Level 5";
            // 
            // miInclude
            // 
            this.miInclude.Name = "miInclude";
            this.miInclude.Size = new System.Drawing.Size(184, 22);
            this.miInclude.Text = "Include";
            // 
            // miExclude
            // 
            this.miExclude.Name = "miExclude";
            this.miExclude.Size = new System.Drawing.Size(184, 22);
            this.miExclude.Text = "Exclude";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(181, 6);
            // 
            // miCopyPath
            // 
            this.miCopyPath.Name = "miCopyPath";
            this.miCopyPath.Size = new System.Drawing.Size(184, 22);
            this.miCopyPath.Text = "Copy Relative Path";
            // 
            // panelManifestBulk
            // 
            this.panelManifestBulk.Controls.Add(this.flowManifestBulk);
            this.panelManifestBulk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManifestBulk.Location = new System.Drawing.Point(3, 424);
            this.panelManifestBulk.Name = "panelManifestBulk";
            this.panelManifestBulk.Padding = new System.Windows.Forms.Padding(10);
            this.panelManifestBulk.Size = new System.Drawing.Size(765, 74);
            this.panelManifestBulk.TabIndex = 1;
            // 
            // flowManifestBulk
            // 
            this.flowManifestBulk.AutoScroll = true;
            this.flowManifestBulk.Controls.Add(this.lblManifestSelectedCount);
            this.flowManifestBulk.Controls.Add(this.lblBulkMinLevel);
            this.flowManifestBulk.Controls.Add(this.cmbBulkMinLevel);
            this.flowManifestBulk.Controls.Add(this.btnBulkApplyMinLevel);
            this.flowManifestBulk.Controls.Add(this.btnBulkInclude);
            this.flowManifestBulk.Controls.Add(this.btnBulkExclude);
            this.flowManifestBulk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowManifestBulk.Location = new System.Drawing.Point(10, 10);
            this.flowManifestBulk.Name = "flowManifestBulk";
            this.flowManifestBulk.Size = new System.Drawing.Size(745, 54);
            this.flowManifestBulk.TabIndex = 0;
            this.flowManifestBulk.WrapContents = false;
            // 
            // lblManifestSelectedCount
            // 
            this.lblManifestSelectedCount.AutoSize = true;
            this.lblManifestSelectedCount.Location = new System.Drawing.Point(3, 0);
            this.lblManifestSelectedCount.Name = "lblManifestSelectedCount";
            this.lblManifestSelectedCount.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblManifestSelectedCount.Size = new System.Drawing.Size(89, 27);
            this.lblManifestSelectedCount.TabIndex = 0;
            this.lblManifestSelectedCount.Text = "Selected: 0";
            // 
            // lblBulkMinLevel
            // 
            this.lblBulkMinLevel.AutoSize = true;
            this.lblBulkMinLevel.Location = new System.Drawing.Point(98, 0);
            this.lblBulkMinLevel.Name = "lblBulkMinLevel";
            this.lblBulkMinLevel.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblBulkMinLevel.Size = new System.Drawing.Size(79, 27);
            this.lblBulkMinLevel.TabIndex = 1;
            this.lblBulkMinLevel.Text = "Min Level:";
            // 
            // cmbBulkMinLevel
            // 
            this.cmbBulkMinLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBulkMinLevel.Enabled = false;
            this.cmbBulkMinLevel.FormattingEnabled = true;
            this.cmbBulkMinLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbBulkMinLevel.Location = new System.Drawing.Point(183, 3);
            this.cmbBulkMinLevel.Name = "cmbBulkMinLevel";
            this.cmbBulkMinLevel.Size = new System.Drawing.Size(200, 28);
            this.cmbBulkMinLevel.TabIndex = 2;
            // 
            // btnBulkApplyMinLevel
            // 
            this.btnBulkApplyMinLevel.Enabled = false;
            this.btnBulkApplyMinLevel.Location = new System.Drawing.Point(389, 3);
            this.btnBulkApplyMinLevel.Name = "btnBulkApplyMinLevel";
            this.btnBulkApplyMinLevel.Size = new System.Drawing.Size(91, 28);
            this.btnBulkApplyMinLevel.TabIndex = 3;
            this.btnBulkApplyMinLevel.Text = "Set Level";
            this.btnBulkApplyMinLevel.UseVisualStyleBackColor = true;
            // 
            // btnBulkInclude
            // 
            this.btnBulkInclude.Enabled = false;
            this.btnBulkInclude.Location = new System.Drawing.Point(486, 3);
            this.btnBulkInclude.Name = "btnBulkInclude";
            this.btnBulkInclude.Size = new System.Drawing.Size(75, 28);
            this.btnBulkInclude.TabIndex = 4;
            this.btnBulkInclude.Text = "Include";
            this.btnBulkInclude.UseVisualStyleBackColor = true;
            // 
            // btnBulkExclude
            // 
            this.btnBulkExclude.Enabled = false;
            this.btnBulkExclude.Location = new System.Drawing.Point(567, 3);
            this.btnBulkExclude.Name = "btnBulkExclude";
            this.btnBulkExclude.Size = new System.Drawing.Size(75, 28);
            this.btnBulkExclude.TabIndex = 5;
            this.btnBulkExclude.Text = "Exclude";
            this.btnBulkExclude.UseVisualStyleBackColor = true;
            // 
            // tabPage_RecentActivity
            // 
            this.tabPage_RecentActivity.Controls.Add(this.panelRecentActivityRoot);
            this.tabPage_RecentActivity.Location = new System.Drawing.Point(4, 4);
            this.tabPage_RecentActivity.Name = "tabPage_RecentActivity";
            this.tabPage_RecentActivity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_RecentActivity.Size = new System.Drawing.Size(1109, 751);
            this.tabPage_RecentActivity.TabIndex = 5;
            this.tabPage_RecentActivity.Text = "tabPage1";
            this.tabPage_RecentActivity.UseVisualStyleBackColor = true;
            // 
            // panelRecentActivityRoot
            // 
            this.panelRecentActivityRoot.Controls.Add(this.tlpRecentActivity);
            this.panelRecentActivityRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecentActivityRoot.Location = new System.Drawing.Point(3, 3);
            this.panelRecentActivityRoot.Name = "panelRecentActivityRoot";
            this.panelRecentActivityRoot.Padding = new System.Windows.Forms.Padding(6);
            this.panelRecentActivityRoot.Size = new System.Drawing.Size(1103, 745);
            this.panelRecentActivityRoot.TabIndex = 0;
            // 
            // tlpRecentActivity
            // 
            this.tlpRecentActivity.ColumnCount = 1;
            this.tlpRecentActivity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecentActivity.Controls.Add(this.panelRecentActivityHeader, 0, 0);
            this.tlpRecentActivity.Controls.Add(this.panelRecentActivityToolbar, 0, 1);
            this.tlpRecentActivity.Controls.Add(this.panelRecentActivityLog, 0, 2);
            this.tlpRecentActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRecentActivity.Location = new System.Drawing.Point(6, 6);
            this.tlpRecentActivity.Name = "tlpRecentActivity";
            this.tlpRecentActivity.RowCount = 3;
            this.tlpRecentActivity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpRecentActivity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpRecentActivity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecentActivity.Size = new System.Drawing.Size(1091, 733);
            this.tlpRecentActivity.TabIndex = 0;
            // 
            // panelRecentActivityHeader
            // 
            this.panelRecentActivityHeader.Controls.Add(this.labelRecentActivitySubtitle);
            this.panelRecentActivityHeader.Controls.Add(this.labelRecentActivityTitle);
            this.panelRecentActivityHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecentActivityHeader.Location = new System.Drawing.Point(0, 0);
            this.panelRecentActivityHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelRecentActivityHeader.Name = "panelRecentActivityHeader";
            this.panelRecentActivityHeader.Size = new System.Drawing.Size(1091, 58);
            this.panelRecentActivityHeader.TabIndex = 0;
            // 
            // labelRecentActivitySubtitle
            // 
            this.labelRecentActivitySubtitle.AutoSize = true;
            this.labelRecentActivitySubtitle.Location = new System.Drawing.Point(3, 24);
            this.labelRecentActivitySubtitle.Name = "labelRecentActivitySubtitle";
            this.labelRecentActivitySubtitle.Size = new System.Drawing.Size(441, 20);
            this.labelRecentActivitySubtitle.TabIndex = 1;
            this.labelRecentActivitySubtitle.Text = "View recent updater events, downloads, warnings, and errors.";
            // 
            // labelRecentActivityTitle
            // 
            this.labelRecentActivityTitle.AutoSize = true;
            this.labelRecentActivityTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecentActivityTitle.Location = new System.Drawing.Point(3, -2);
            this.labelRecentActivityTitle.Name = "labelRecentActivityTitle";
            this.labelRecentActivityTitle.Size = new System.Drawing.Size(147, 24);
            this.labelRecentActivityTitle.TabIndex = 0;
            this.labelRecentActivityTitle.Text = "Recent Activity";
            // 
            // panelRecentActivityToolbar
            // 
            this.panelRecentActivityToolbar.Controls.Add(this.buttonRecentActivityAutoScroll);
            this.panelRecentActivityToolbar.Controls.Add(this.comboRecentActivityFilter);
            this.panelRecentActivityToolbar.Controls.Add(this.buttonRecentActivityJumpLatest);
            this.panelRecentActivityToolbar.Controls.Add(this.buttonRecentActivityCopyAll);
            this.panelRecentActivityToolbar.Controls.Add(this.buttonRecentActivityCopySelected);
            this.panelRecentActivityToolbar.Controls.Add(this.buttonRecentActivityClear);
            this.panelRecentActivityToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecentActivityToolbar.Location = new System.Drawing.Point(3, 61);
            this.panelRecentActivityToolbar.Name = "panelRecentActivityToolbar";
            this.panelRecentActivityToolbar.Size = new System.Drawing.Size(1085, 38);
            this.panelRecentActivityToolbar.TabIndex = 1;
            // 
            // buttonRecentActivityAutoScroll
            // 
            this.buttonRecentActivityAutoScroll.AutoSize = true;
            this.buttonRecentActivityAutoScroll.Location = new System.Drawing.Point(689, 6);
            this.buttonRecentActivityAutoScroll.Name = "buttonRecentActivityAutoScroll";
            this.buttonRecentActivityAutoScroll.Size = new System.Drawing.Size(146, 30);
            this.buttonRecentActivityAutoScroll.TabIndex = 5;
            this.buttonRecentActivityAutoScroll.Text = "Pause Auto-Scroll";
            this.buttonRecentActivityAutoScroll.UseVisualStyleBackColor = true;
            this.buttonRecentActivityAutoScroll.Click += new System.EventHandler(this.buttonRecentActivityAutoScroll_Click);
            // 
            // comboRecentActivityFilter
            // 
            this.comboRecentActivityFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecentActivityFilter.FormattingEnabled = true;
            this.comboRecentActivityFilter.Items.AddRange(new object[] {
            "All",
            "Info",
            "Success",
            "Warnings",
            "Errors"});
            this.comboRecentActivityFilter.Location = new System.Drawing.Point(516, 6);
            this.comboRecentActivityFilter.Name = "comboRecentActivityFilter";
            this.comboRecentActivityFilter.Size = new System.Drawing.Size(140, 28);
            this.comboRecentActivityFilter.TabIndex = 4;
            this.comboRecentActivityFilter.SelectedIndexChanged += new System.EventHandler(this.comboRecentActivityFilter_SelectedIndexChanged);
            // 
            // buttonRecentActivityJumpLatest
            // 
            this.buttonRecentActivityJumpLatest.AutoSize = true;
            this.buttonRecentActivityJumpLatest.Location = new System.Drawing.Point(344, 5);
            this.buttonRecentActivityJumpLatest.Name = "buttonRecentActivityJumpLatest";
            this.buttonRecentActivityJumpLatest.Size = new System.Drawing.Size(125, 30);
            this.buttonRecentActivityJumpLatest.TabIndex = 3;
            this.buttonRecentActivityJumpLatest.Text = "Jump to Latest";
            this.buttonRecentActivityJumpLatest.UseVisualStyleBackColor = true;
            this.buttonRecentActivityJumpLatest.Click += new System.EventHandler(this.buttonRecentActivityJumpLatest_Click);
            // 
            // buttonRecentActivityCopyAll
            // 
            this.buttonRecentActivityCopyAll.AutoSize = true;
            this.buttonRecentActivityCopyAll.Location = new System.Drawing.Point(216, 5);
            this.buttonRecentActivityCopyAll.Name = "buttonRecentActivityCopyAll";
            this.buttonRecentActivityCopyAll.Size = new System.Drawing.Size(122, 30);
            this.buttonRecentActivityCopyAll.TabIndex = 2;
            this.buttonRecentActivityCopyAll.Text = "Copy All";
            this.buttonRecentActivityCopyAll.UseVisualStyleBackColor = true;
            this.buttonRecentActivityCopyAll.Click += new System.EventHandler(this.buttonRecentActivityCopyAll_Click);
            // 
            // buttonRecentActivityCopySelected
            // 
            this.buttonRecentActivityCopySelected.AutoSize = true;
            this.buttonRecentActivityCopySelected.Location = new System.Drawing.Point(88, 6);
            this.buttonRecentActivityCopySelected.Name = "buttonRecentActivityCopySelected";
            this.buttonRecentActivityCopySelected.Size = new System.Drawing.Size(122, 30);
            this.buttonRecentActivityCopySelected.TabIndex = 1;
            this.buttonRecentActivityCopySelected.Text = "Copy Selected";
            this.buttonRecentActivityCopySelected.UseVisualStyleBackColor = true;
            this.buttonRecentActivityCopySelected.Click += new System.EventHandler(this.buttonRecentActivityCopySelected_Click);
            // 
            // buttonRecentActivityClear
            // 
            this.buttonRecentActivityClear.AutoSize = true;
            this.buttonRecentActivityClear.Location = new System.Drawing.Point(7, 5);
            this.buttonRecentActivityClear.Name = "buttonRecentActivityClear";
            this.buttonRecentActivityClear.Size = new System.Drawing.Size(75, 30);
            this.buttonRecentActivityClear.TabIndex = 0;
            this.buttonRecentActivityClear.Text = "Clear";
            this.buttonRecentActivityClear.UseVisualStyleBackColor = true;
            this.buttonRecentActivityClear.Click += new System.EventHandler(this.buttonRecentActivityClear_Click);
            // 
            // panelRecentActivityLog
            // 
            this.panelRecentActivityLog.Controls.Add(this.panelRecentActivityLogBorder);
            this.panelRecentActivityLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecentActivityLog.Location = new System.Drawing.Point(12, 108);
            this.panelRecentActivityLog.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.panelRecentActivityLog.Name = "panelRecentActivityLog";
            this.panelRecentActivityLog.Size = new System.Drawing.Size(1076, 622);
            this.panelRecentActivityLog.TabIndex = 2;
            // 
            // panelRecentActivityLogBorder
            // 
            this.panelRecentActivityLogBorder.Controls.Add(this.richTextBoxRecentActivity);
            this.panelRecentActivityLogBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecentActivityLogBorder.Location = new System.Drawing.Point(0, 0);
            this.panelRecentActivityLogBorder.Name = "panelRecentActivityLogBorder";
            this.panelRecentActivityLogBorder.Padding = new System.Windows.Forms.Padding(1);
            this.panelRecentActivityLogBorder.Size = new System.Drawing.Size(1076, 622);
            this.panelRecentActivityLogBorder.TabIndex = 28;
            // 
            // richTextBoxRecentActivity
            // 
            this.richTextBoxRecentActivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxRecentActivity.DetectUrls = false;
            this.richTextBoxRecentActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxRecentActivity.HideSelection = false;
            this.richTextBoxRecentActivity.Location = new System.Drawing.Point(1, 1);
            this.richTextBoxRecentActivity.Name = "richTextBoxRecentActivity";
            this.richTextBoxRecentActivity.ReadOnly = true;
            this.richTextBoxRecentActivity.ShortcutsEnabled = false;
            this.richTextBoxRecentActivity.Size = new System.Drawing.Size(1074, 620);
            this.richTextBoxRecentActivity.TabIndex = 27;
            this.richTextBoxRecentActivity.Text = "";
            this.richTextBoxRecentActivity.WordWrap = false;
            // 
            // panelStartup
            // 
            this.panelStartup.Controls.Add(this.pictureBoxStartup);
            this.panelStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStartup.Location = new System.Drawing.Point(0, 0);
            this.panelStartup.Name = "panelStartup";
            this.panelStartup.Padding = new System.Windows.Forms.Padding(60);
            this.panelStartup.Size = new System.Drawing.Size(1200, 778);
            this.panelStartup.TabIndex = 15;
            // 
            // pictureBoxStartup
            // 
            this.pictureBoxStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxStartup.Image = global::AutoUpdater.Properties.Resources.FENRIMEX_Splash_Screen2;
            this.pictureBoxStartup.Location = new System.Drawing.Point(60, 60);
            this.pictureBoxStartup.Name = "pictureBoxStartup";
            this.pictureBoxStartup.Size = new System.Drawing.Size(1080, 658);
            this.pictureBoxStartup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStartup.TabIndex = 0;
            this.pictureBoxStartup.TabStop = false;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 778);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelStartup);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZaldeVik Auto Updater";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MaximumSizeChanged += new System.EventHandler(this.Form_Main_MaximumSizeChanged);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.ResizeEnd += new System.EventHandler(this.Form_Main_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Files.ResumeLayout(false);
            this.panelFilesRoot.ResumeLayout(false);
            this.tlpFilesRoot.ResumeLayout(false);
            this.panelFilesTop.ResumeLayout(false);
            this.tlpFilesTop.ResumeLayout(false);
            this.panelGameCell.ResumeLayout(false);
            this.panelGameCell.PerformLayout();
            this.panelBuildCell.ResumeLayout(false);
            this.panelBuildCell.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelFilesSummary.ResumeLayout(false);
            this.tlpFilesSummary.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelChipStatus.ResumeLayout(false);
            this.panelChipStatus.PerformLayout();
            this.panelFilesGrid.ResumeLayout(false);
            this.tlpFilesGrid.ResumeLayout(false);
            this.panelFilesFilter.ResumeLayout(false);
            this.panelFilesFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.cmsFileRules.ResumeLayout(false);
            this.panelFilesProgress.ResumeLayout(false);
            this.tlpFilesProgress.ResumeLayout(false);
            this.tlpFilesProgress.PerformLayout();
            this.tlpFilesProgressMini.ResumeLayout(false);
            this.tlpFilesProgressMini.PerformLayout();
            this.tabPage_Login.ResumeLayout(false);
            this.panelLoginBackground.ResumeLayout(false);
            this.panelLoginBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelUsernameHost.ResumeLayout(false);
            this.panelUsernameHost.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsernameIcon)).EndInit();
            this.panelTokenHost.ResumeLayout(false);
            this.panelTokenHost.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTokenIcon)).EndInit();
            this.tabPage_Settings.ResumeLayout(false);
            this.tabPage_Settings.PerformLayout();
            this.tlpSettings.ResumeLayout(false);
            this.tlpSettings.PerformLayout();
            this.cardPaths.ResumeLayout(false);
            this.cardPathsBorder.ResumeLayout(false);
            this.cardPathsBody.ResumeLayout(false);
            this.cardPathsBody.PerformLayout();
            this.tlpInnerSpace.ResumeLayout(false);
            this.tlpInnerSpace.PerformLayout();
            this.panelInnerSpaceInputStrip.ResumeLayout(false);
            this.panelInnerSpaceInputStrip.PerformLayout();
            this.cardGeneral.ResumeLayout(false);
            this.cardGeneral.PerformLayout();
            this.cardGeneralBorder.ResumeLayout(false);
            this.cardGeneralBorder.PerformLayout();
            this.cardGeneralBody.ResumeLayout(false);
            this.cardGeneralBody.PerformLayout();
            this.tlpGeneral.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panelCheckUpdatesStartupText.ResumeLayout(false);
            this.panelCheckUpdatesStartupText.PerformLayout();
            this.panelDetailedLoggingText.ResumeLayout(false);
            this.panelDetailedLoggingText.PerformLayout();
            this.panelDeveloperModeText.ResumeLayout(false);
            this.panelDeveloperModeText.PerformLayout();
            this.tabPage_ManageManifests.ResumeLayout(false);
            this.tabPage_Manifest.ResumeLayout(false);
            this.tlpManifestRoot.ResumeLayout(false);
            this.tlpManifestRoot.PerformLayout();
            this.flowManifestHeaderRight.ResumeLayout(false);
            this.flowManifestHeaderRight.PerformLayout();
            this.panelManifestSetupCard.ResumeLayout(false);
            this.tlpManifestSetup.ResumeLayout(false);
            this.tlpManifestOutputRow.ResumeLayout(false);
            this.tlpManifestOutputRow.PerformLayout();
            this.panelManifestGame.ResumeLayout(false);
            this.panelManifestGame.PerformLayout();
            this.tlpManifestSourceRow.ResumeLayout(false);
            this.tlpManifestSourceRow.PerformLayout();
            this.flowManifestSetupOptions.ResumeLayout(false);
            this.flowManifestSetupOptions.PerformLayout();
            this.splitManifestBody.Panel1.ResumeLayout(false);
            this.splitManifestBody.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitManifestBody)).EndInit();
            this.splitManifestBody.ResumeLayout(false);
            this.tlpManifestLeft.ResumeLayout(false);
            this.panelManifestFilters.ResumeLayout(false);
            this.tlpManifestFiltersInner.ResumeLayout(false);
            this.tlpManifestFiltersInner.PerformLayout();
            this.flowManifestFilterChips.ResumeLayout(false);
            this.flowManifestFilterChips.PerformLayout();
            this.tlpManifestRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvManifestEntries)).EndInit();
            this.cmsManifestGrid.ResumeLayout(false);
            this.panelManifestBulk.ResumeLayout(false);
            this.flowManifestBulk.ResumeLayout(false);
            this.flowManifestBulk.PerformLayout();
            this.tabPage_RecentActivity.ResumeLayout(false);
            this.panelRecentActivityRoot.ResumeLayout(false);
            this.tlpRecentActivity.ResumeLayout(false);
            this.panelRecentActivityHeader.ResumeLayout(false);
            this.panelRecentActivityHeader.PerformLayout();
            this.panelRecentActivityToolbar.ResumeLayout(false);
            this.panelRecentActivityToolbar.PerformLayout();
            this.panelRecentActivityLog.ResumeLayout(false);
            this.panelRecentActivityLogBorder.ResumeLayout(false);
            this.panelStartup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartup)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
