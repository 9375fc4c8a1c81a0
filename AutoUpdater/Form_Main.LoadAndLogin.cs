/*
 * Sets up the main window at load time and handles signing in and out. The Load handler styles
 * panels, grids and toggles and attaches the mouse and keyboard handlers. It also starts the
 * activity-log flush timer and, if enabled, runs a self-update check, all while layout is
 * suspended. Signing in goes from button_Login_Click to StartLogin, which validates the two text
 * boxes, posts the token and machine GUID as form data and parses a JSON reply into
 * loginSuccessful, username and membershipLevel. The same button logs out when _loggedIn is set,
 * restoring the button position recorded by CaptureLoginUiBaseline.
 */
using AutoUpdater.Classes;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdater
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Every styling and wiring step runs between SuspendLayout and ResumeLayout, so the many
        /// property changes are laid out in one pass instead of after each assignment. The finally
        /// block resumes the three containers in reverse order of suspension, even if a step
        /// throws.
        /// </summary>
        private async void Form_Main_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel1.SuspendLayout();

            try
            {
                InitializeTabControlSize();
                ApplyTheme();
                LoadNavIcons();

                // Removing a handler before adding it leaves exactly one subscription whether or
                // not it was already attached. Removing a handler that was never attached does
                // nothing. The same pattern repeats for each control below.
                button_ViewLogin.MouseEnter -= NavButton_MouseEnter;
                button_ViewLogin.MouseLeave -= NavButton_MouseLeave;
                button_ViewLogin.MouseEnter += NavButton_MouseEnter;
                button_ViewLogin.MouseLeave += NavButton_MouseLeave;

                button_Files.MouseEnter -= NavButton_MouseEnter;
                button_Files.MouseLeave -= NavButton_MouseLeave;
                button_Files.MouseEnter += NavButton_MouseEnter;
                button_Files.MouseLeave += NavButton_MouseLeave;

                button_RecentActivity.MouseEnter -= NavButton_MouseEnter;
                button_RecentActivity.MouseLeave -= NavButton_MouseLeave;
                button_RecentActivity.MouseEnter += NavButton_MouseEnter;
                button_RecentActivity.MouseLeave += NavButton_MouseLeave;

                button_Settings.MouseEnter -= NavButton_MouseEnter;
                button_Settings.MouseLeave -= NavButton_MouseLeave;
                button_Settings.MouseEnter += NavButton_MouseEnter;
                button_Settings.MouseLeave += NavButton_MouseLeave;

                button_ManageManifests.MouseEnter -= NavButton_MouseEnter;
                button_ManageManifests.MouseLeave -= NavButton_MouseLeave;
                button_ManageManifests.MouseEnter += NavButton_MouseEnter;
                button_ManageManifests.MouseLeave += NavButton_MouseLeave;

                richTextBoxRecentActivity.MouseDown -= richTextBoxRecentActivity_MouseDown;
                richTextBoxRecentActivity.MouseDown += richTextBoxRecentActivity_MouseDown;
                richTextBoxRecentActivity.KeyDown -= richTextBoxRecentActivity_KeyDown;
                richTextBoxRecentActivity.KeyDown += richTextBoxRecentActivity_KeyDown;
                richTextBoxRecentActivity.MouseWheel -= richTextBoxRecentActivity_MouseWheel;
                richTextBoxRecentActivity.MouseWheel += richTextBoxRecentActivity_MouseWheel;
                richTextBoxRecentActivity.MouseEnter -= richTextBoxRecentActivity_MouseEnter;
                richTextBoxRecentActivity.MouseEnter += richTextBoxRecentActivity_MouseEnter;

                LoadSettings();

                // The panel is also centered once right away, because Resize only fires on later
                // size changes.
                this.tabPage_Login.Resize -= tabPage_Login_Resize;
                this.tabPage_Login.Resize += tabPage_Login_Resize;
                CenterLoginPanel();

                pictureBoxStartup.Dock = DockStyle.Fill;
                pictureBoxStartup.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBoxStartup.BackColor = Theme.Bg0;

                panelStartup.BackColor = Theme.Bg0;

                StyleTextBoxHost(panelUsernameHost, textBox_Username);
                StyleTextBoxHost(panelTokenHost, textBox_Token);

                panelLoginBackground.BackColor = Theme.Bg1;
                panelLoginBackground.ForeColor = Theme.Text;
                panelLoginBackground.BorderStyle = BorderStyle.None;
                RoundPanelCorners(panelLoginBackground, 24);

                button_Login.BackColor = Theme.Bg0;
                button_Login.ForeColor = Theme.Text;
                button_Login.FlatStyle = FlatStyle.Flat;
                button_Login.FlatAppearance.BorderSize = 1;
                button_Login.FlatAppearance.BorderColor = Theme.Bg0;

                panelHeaderDivider.BackColor = Color.FromArgb(55, 60, 75);
                panelHeaderDividerBottom.BackColor = Color.FromArgb(55, 60, 75);
                panelManifestSetupDivider.BackColor = Color.FromArgb(55, 60, 75);

                lblTotalFiles.BackColor = Color.FromArgb(45, 60, 95);
                lblTotalFiles.ForeColor = Color.FromArgb(200, 200, 200);
                lblUpToDate.BackColor = Color.FromArgb(32, 94, 72);
                lblUpToDate.ForeColor = Color.FromArgb(200, 200, 200);
                lblMissing.BackColor = Color.FromArgb(140, 96, 32);
                lblMissing.ForeColor = Color.FromArgb(200, 200, 200);
                lblOutdated.BackColor = Color.FromArgb(120, 46, 52);
                lblOutdated.ForeColor = Color.FromArgb(200, 200, 200);
                lblIgnored.BackColor = Color.FromArgb(60, 65, 75);
                lblIgnored.ForeColor = Color.FromArgb(200, 200, 200);

                // EnableHeadersVisualStyles has to be false for the header colors to apply.
                // Otherwise the system visual style draws the headers and ignores the header cell
                // style set below.
                dgvFiles.EnableHeadersVisualStyles = false;
                dgvFiles.ColumnHeadersDefaultCellStyle.BackColor = Theme.Bg0;
                dgvFiles.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvFiles.ColumnHeadersHeight = 36;
                dgvFiles.RowTemplate.Height = 28;
                dgvFiles.BorderStyle = BorderStyle.None;
                dgvFiles.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFiles.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgvFiles.GridColor = Color.FromArgb(55, 60, 75);
                dgvFiles.BackgroundColor = Theme.Bg0;
                dgvFiles.DefaultCellStyle.BackColor = Theme.Bg0;
                dgvFiles.DefaultCellStyle.ForeColor = Theme.Text;
                dgvFiles.RowsDefaultCellStyle.BackColor = Theme.Bg0;
                dgvFiles.RowsDefaultCellStyle.ForeColor = Theme.Text;
                dgvFiles.DefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvFiles.DefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvFiles.RowsDefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvFiles.RowsDefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvFiles.AlternatingRowsDefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvFiles.AlternatingRowsDefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvFiles.AlternatingRowsDefaultCellStyle.BackColor = Theme.Bg1;
                dgvFiles.AlternatingRowsDefaultCellStyle.ForeColor = Theme.Text;
                dgvFiles.DefaultCellStyle.SelectionBackColor = Theme.ControlBgHot;
                dgvFiles.DefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvFiles.DefaultCellStyle.NullValue = "";

                // Gets the same styling as dgvFiles so both grids look alike.
                dgvManifestEntries.EnableHeadersVisualStyles = false;
                dgvManifestEntries.ColumnHeadersDefaultCellStyle.BackColor = Theme.Bg0;
                dgvManifestEntries.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvManifestEntries.ColumnHeadersHeight = 36;
                dgvManifestEntries.RowTemplate.Height = 28;
                dgvManifestEntries.BorderStyle = BorderStyle.None;
                dgvManifestEntries.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvManifestEntries.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgvManifestEntries.GridColor = Color.FromArgb(55, 60, 75);
                dgvManifestEntries.BackgroundColor = Theme.Bg0;
                dgvManifestEntries.DefaultCellStyle.BackColor = Theme.Bg0;
                dgvManifestEntries.DefaultCellStyle.ForeColor = Theme.Text;
                dgvManifestEntries.DefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvManifestEntries.DefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvManifestEntries.RowsDefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvManifestEntries.RowsDefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvManifestEntries.AlternatingRowsDefaultCellStyle.SelectionBackColor = Theme.Accent;
                dgvManifestEntries.AlternatingRowsDefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvManifestEntries.AlternatingRowsDefaultCellStyle.BackColor = Theme.Bg1;
                dgvManifestEntries.AlternatingRowsDefaultCellStyle.ForeColor = Theme.Text;
                dgvManifestEntries.DefaultCellStyle.SelectionBackColor = Theme.ControlBgHot;
                dgvManifestEntries.DefaultCellStyle.SelectionForeColor = Theme.Text;
                dgvManifestEntries.DefaultCellStyle.NullValue = "";

                button_Files_RefreshManifest.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                button_Files_OpenLocalFolder.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                button_Files_UpdateNotes.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonDownloadAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonDownloadMissing.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonDownloadOutdated.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonRecentActivityClear.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonRecentActivityCopyAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);
                buttonRecentActivityCopySelected.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 75, 100);

                cardPathsBorder.BackColor = Color.FromArgb(55, 60, 75);
                cardPathsBody.BackColor = Theme.Bg1;
                cardGeneralBorder.BackColor = Color.FromArgb(55, 60, 75);
                cardGeneralBody.BackColor = Theme.Bg1;

                treeManifestSource.BackColor = Theme.Bg0;
                treeManifestSource.ForeColor = Theme.Text;

                panelRecentActivityLogBorder.BackColor = Color.FromArgb(55, 60, 75);

                comboRecentActivityFilter.SelectedIndex = 0;

                // The null check ensures only one timer is ever created, even if this code runs
                // again. Because it is a Windows Forms timer, RecentActivityFlushTimer_Tick runs
                // on the UI thread every 120 ms.
                if (_recentActivityFlushTimer == null)
                {
                    _recentActivityFlushTimer = new System.Windows.Forms.Timer();
                    _recentActivityFlushTimer.Interval = 120;
                    _recentActivityFlushTimer.Tick += RecentActivityFlushTimer_Tick;
                    _recentActivityFlushTimer.Start();
                }

                InitializeManifestBackend();
                InitializeFilesBackend();
                SetupUsernamePlaceholderWithIcon();
                SetupTokenPlaceholderWithIcon();
                // Called after the login controls are styled, so the recorded position is the one
                // later logouts return the button to.
                CaptureLoginUiBaseline();

                // Each toggle gets the same look and is redrawn from an image whenever it is
                // checked or resized.
                StyleImageToggle(chkManifestRememberPaths);
                StyleImageToggle(toggleDeveloperMode);
                StyleImageToggle(toggleDetailedLogging);
                StyleImageToggle(toggleCheckUpdatesStartup);
                StyleImageToggle(toggleSuppressDownloadErrorPopups);

                // The title update and self-update check have their own try block. If the update
                // check fails, the full exception text is shown in a message box instead of the
                // exception leaving the Load handler.
                try
                {
                    this.Text = "BJ Scripts Auto Updater - Version " + Application.ProductVersion;
                    if (CheckForUpdatesOnStartup)
                        Classes.SelfUpdate.CheckUpdates();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.panel1.ResumeLayout();
                this.tabControl1.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Takes focus when the pointer enters, so wheel events reach the log box without a click
        /// first.
        /// </summary>
        private void richTextBoxRecentActivity_MouseEnter(object sender, EventArgs e)
        {
            richTextBoxRecentActivity.Focus();
        }

        /// <summary>
        /// Scrolling up (positive Delta) pauses auto-scroll so new log lines don't pull the view
        /// away from what the user is reading. Scrolling down while paused may resume it, but only
        /// once the view reaches the bottom.
        /// </summary>
        private void richTextBoxRecentActivity_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && _recentActivityAutoScroll)
            {
                _recentActivityAutoScroll = false;
                buttonRecentActivityAutoScroll.Text = "Resume Auto-Scroll";
            }
            else if (e.Delta < 0 && !_recentActivityAutoScroll)
            {
                // The bottom check is queued with BeginInvoke so it runs after the control has
                // handled this wheel step. An immediate check would see the position from before
                // the scroll.
                BeginInvoke(new Action(() =>
                {
                    if (IsRecentActivityScrolledToBottom())
                    {
                        _recentActivityAutoScroll = true;
                        buttonRecentActivityAutoScroll.Text = "Pause Auto-Scroll";
                    }
                }));
            }
        }

        /// <summary>
        /// A click, usually to start a selection, pauses auto-scroll so incoming lines don't move
        /// the text under the cursor.
        /// </summary>
        private void richTextBoxRecentActivity_MouseDown(object sender, MouseEventArgs e)
        {
            _recentActivityAutoScroll = false;
            buttonRecentActivityAutoScroll.Text = "Resume Auto-Scroll";
        }

        /// <summary>
        /// Any key press pauses auto-scroll. Ctrl+A and Ctrl+C are then handled directly and
        /// SuppressKeyPress stops the control from also processing them.
        /// </summary>
        private void richTextBoxRecentActivity_KeyDown(object sender, KeyEventArgs e)
        {
            _recentActivityAutoScroll = false;
            buttonRecentActivityAutoScroll.Text = "Resume Auto-Scroll";

            if (e.Control && e.KeyCode == Keys.A)
            {
                richTextBoxRecentActivity.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Clipboard.SetText throws on an empty string, so the copy is skipped when nothing
                // is selected. The key press is suppressed either way.
                if (!string.IsNullOrEmpty(richTextBoxRecentActivity.SelectedText))
                    Clipboard.SetText(richTextBoxRecentActivity.SelectedText);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Returns a new bitmap of exactly the requested size, with the source stretched to fill
        /// it; the caller computes sizes that keep the aspect ratio. The caller owns the result and
        /// must dispose it. The transparent clear keeps any areas the source doesn't cover
        /// see-through.
        /// </summary>
        private static Image ScaleToggleImage(Image source, int targetWidth, int targetHeight)
        {
            Bitmap bmp = new Bitmap(targetWidth, targetHeight);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;

                g.DrawImage(source, new Rectangle(0, 0, targetWidth, targetHeight));
            }

            return bmp;
        }

        /// <summary>
        /// Button appearance with no text makes the checkbox show only its image. It is fixed at
        /// 40x20, and transparent flat colors stop hover and press effects from painting over the
        /// image.
        /// </summary>
        private void StyleImageToggle(CheckBox chk)
        {
            chk.Appearance = Appearance.Button;
            chk.AutoSize = false;

            chk.Size = new Size(40, 20);
            chk.MinimumSize = new Size(40, 20);

            chk.Text = "";
            chk.FlatStyle = FlatStyle.Flat;
            chk.FlatAppearance.BorderSize = 0;
            chk.FlatAppearance.CheckedBackColor = Color.Transparent;
            chk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            chk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            chk.BackColor = Color.Transparent;

            chk.Cursor = Cursors.Hand;
            chk.ImageAlign = ContentAlignment.MiddleCenter;
            chk.TextAlign = ContentAlignment.MiddleCenter;
            chk.UseVisualStyleBackColor = false;

            // Both handlers call UpdateImageToggle, because the image depends on the checked state
            // and on the current control size.
            chk.CheckedChanged -= ImageToggle_CheckedChanged;
            chk.CheckedChanged += ImageToggle_CheckedChanged;

            chk.SizeChanged -= ImageToggle_SizeChanged;
            chk.SizeChanged += ImageToggle_SizeChanged;

            // Draws the image for the current state right away, since the handlers only react to
            // later changes.
            UpdateImageToggle(chk);
        }

        private void ImageToggle_SizeChanged(object sender, EventArgs e)
        {
            // The as-cast guard ignores any sender that isn't a CheckBox.
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            UpdateImageToggle(chk);
        }

        private void ImageToggle_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            UpdateImageToggle(chk);
        }

        /// <summary>
        /// Picks the checked or unchecked resource and fits it inside the control minus a 1-pixel
        /// margin on each side, preserving aspect ratio. For a 40x20 toggle and a hypothetical
        /// 64x32 source, the target is 38x18 and scale = min(38/64 = 0.594, 18/32 = 0.5625) =
        /// 0.5625, giving a 36x18 image.
        /// </summary>
        private void UpdateImageToggle(CheckBox chk)
        {
            Image src = chk.Checked ? Properties.Resources.checkbox_checked__1_ : Properties.Resources.checkbox_unchecked;

            // Math.Max(1, …) keeps both dimensions positive when the control is 2 pixels or
            // smaller, because a zero-size Bitmap can't be created.
            int targetWidth = Math.Max(1, chk.Width - 2);
            int targetHeight = Math.Max(1, chk.Height - 2);

            double scale = Math.Min(
                (double)targetWidth / src.Width,
                (double)targetHeight / src.Height
            );

            // Truncation can round a side down to zero for very small scales, so it is clamped
            // back to 1.
            int drawWidth = Math.Max(1, (int)(src.Width * scale));
            int drawHeight = Math.Max(1, (int)(src.Height * scale));

            // The old image is disposed only after the new one is assigned, so the control never
            // refers to a disposed bitmap. Each redraw releases the previous bitmap instead of
            // piling up GDI+ handles.
            Image old = chk.Image;
            chk.Image = ScaleToggleImage(src, drawWidth, drawHeight);
            old?.Dispose();
            src.Dispose();
        }

        /// <summary>
        /// Shows the logged-out state. The startup loading view is hidden, credential fields
        /// return, the other nav buttons are disabled, and the Login tab and its panel are
        /// selected.
        /// </summary>
        private void ShowLoginTab()
        {
            panel1.Visible = true;
            SetStartupLoadingState(false);

            ApplyLoggedOutLoginUi();
            SetSelectedNav(button_ViewLogin);
            tabControl1.SelectedTab = tabPage_Login;
            panelLoginBackground.Visible = true;
        }

        /// <summary>
        /// Shows the logged-in state and jumps to the Files tab, which becomes reachable because
        /// ApplyLoggedInLoginUi enables its nav button.
        /// </summary>
        private void ShowAuthenticatedTab()
        {
            panel1.Visible = true;
            SetStartupLoadingState(false);

            ApplyLoggedInLoginUi();
            NavigateToFilesTab();
        }


        private void button_ViewLogin_Click(object sender, EventArgs e)
        {
            SetSelectedNav(button_ViewLogin);
            tabControl1.SelectedTab = tabPage_Login;
        }

        private void button_Files_Click(object sender, EventArgs e)
        {
            NavigateToFilesTab();
        }

        private void NavigateToFilesTab()
        {
            SetSelectedNav(button_Files);
            tabControl1.SelectedTab = tabPage_Files;
        }

        private void button_Settings_Click(object sender, EventArgs e)
        {
            SetSelectedNav(button_Settings);
            tabControl1.SelectedTab = tabPage_Settings;
        }

        private void tabPage_Login_Resize(object sender, EventArgs e)
        {
            CenterLoginPanel();
        }

        /// <summary>
        /// Draws a thin border in semi-transparent black (alpha 60) around the panel. The rectangle
        /// is shrunk by 1 pixel on each side so the 2-pixel pen stays inside the client area
        /// instead of being clipped at the edges.
        /// </summary>
        private void panelLoginBackground_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = panelLoginBackground.ClientRectangle;
            rect.Inflate(-1, -1);

            using (Pen p = new Pen(Color.FromArgb(60, 0, 0, 0), 2f))
            {
                e.Graphics.DrawRectangle(p, rect);
            }
        }

        private void button_ImportFromISXBJEQ2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a client with a 20-second timeout that asks for JSON replies. The Accept list is
        /// cleared first so application/json is the only media type sent.
        /// </summary>
        private static HttpClient CreateHttpClient()
        {
            HttpClient http = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(20)
            };

            http.DefaultRequestHeaders.Accept.Clear();
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return http;
        }

        /// <summary>
        /// Records the login button's text and location the first time only. A non-null
        /// _loginButtonTextBefore marks the baseline as taken, so later calls after the button has
        /// moved can't overwrite the original position.
        /// </summary>
        private void CaptureLoginUiBaseline()
        {
            if (_loginButtonTextBefore != null) return;
            _loginButtonTextBefore = button_Login.Text;
            _loginButtonLocationBefore = button_Login.Location;
        }

        // Login success affects the layout.
        private void ApplyLoggedInLoginUi()
        {
            // Hides the credential inputs and enables every nav button. _loggedIn set below is the
            // flag button_Login_Click reads to decide whether the next click logs in or logs out.
            panelUsernameHost.Visible = false;
            panelTokenHost.Visible = false;
            checkBox_RememberMe.Visible = false;

            button_Files.Enabled = true;
            button_RecentActivity.Enabled = true;
            button_Settings.Enabled = true;
            button_ManageManifests.Enabled = true;
            button_Login.Image = Properties.Resources.Logout_Button__1_;

            _loggedIn = true;
            ApplyManifestNavVisibility();

            // Align Login_Button with centered space
            int centerY = (panelLoginBackground.Height - button_Login.Height) / 2;
            // Only Y changes. With a 300-pixel panel and a 40-pixel button, centerY = 130.
            // Math.Max(0, …) keeps the button's top inside the panel if the button is taller than
            // the panel.
            button_Login.Location = new Point(button_Login.Location.X, Math.Max(0, centerY));
        }

        // Logged out layout.
        private void ApplyLoggedOutLoginUi()
        {
            // Brings back the credential inputs and disables all nav buttons except Login, so no
            // other page can be reached while logged out.
            panelUsernameHost.Visible = true;
            panelTokenHost.Visible = true;
            checkBox_RememberMe.Visible = true;

            button_Files.Enabled = false;
            button_RecentActivity.Enabled = false;
            button_Settings.Enabled = false;
            button_ManageManifests.Enabled = false;
            button_Login.Image = Properties.Resources.Login_Button_1__5_;

            // Undoes the vertical centering from ApplyLoggedInLoginUi by restoring the position
            // taken by CaptureLoginUiBaseline.
            button_Login.Location = _loginButtonLocationBefore;

            _loggedIn = false;
            ApplyManifestNavVisibility();
        }

        /// <summary>
        /// One button for both actions: it logs out when _loggedIn is set, and otherwise tries to
        /// log in.
        /// </summary>
        private async void button_Login_Click(object sender, EventArgs e)
        {
            // The baseline is captured before anything can move the button, in case Load's capture
            // didn't run.
            CaptureLoginUiBaseline();

            // The button is disabled while the network call is awaited so a second click can't
            // start a concurrent login. The finally block re-enables it on every exit path,
            // including the early returns.
            button_Login.Enabled = false;

            try
            {
                if (_loggedIn)
                {
                    // Logout resets the session fields, using 5 as membershipLevel, the same
                    // default StartLogin starts from, and restores the title without the welcome
                    // suffix.
                    loginSuccessful = false;
                    developerAuthorization = false;
                    username = "None";
                    membershipLevel = 5;

                    Text = "BJ Scripts Auto Updater - Version " + Application.ProductVersion;

                    ApplyLoggedOutLoginUi();
                    ShowLoginTab();
                    return;
                }

                // StartLogin shows its own error messages, so a false result just ends the click
                // with no further UI.
                bool success = await StartLogin();
                if (!success)
                    return;

                // Credentials are written to user settings only when Remember Me is checked.
                if (checkBox_RememberMe.Checked)
                {
                    Properties.Settings.Default.username = textBox_Username.Text;
                    Properties.Settings.Default.password = textBox_Token.Text;
                    Properties.Settings.Default.rememberme = checkBox_RememberMe.Checked.ToString();
                    Properties.Settings.Default.Save();
                }

                // If the startup splash is still up, this waits out its minimum display time and
                // then swaps the splash for the main tabs. Otherwise the UI is already visible and
                // only the tab switch is needed.
                if (panelStartup.Visible)
                {
                    await EnsureStartupMinimumTimeAsync();

                    ShowAuthenticatedTab();
                    tabControl1.Visible = true;
                    panel1.Visible = true;
                    panelStartup.Visible = false;
                }
                else
                {
                    ShowAuthenticatedTab();
                }
            }
            catch (Exception ex)
            {
                // Catches anything StartLogin or the settings save throws beyond the cases
                // StartLogin already reports itself.
                MessageBox.Show("Login failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                button_Login.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true only for a reply whose status is auth_success. Each failure (empty input,
        /// network error, non-success HTTP status, unparsable JSON or another status) shows its own
        /// message box and returns false. On success it also refilters the build list for the new
        /// membership level and puts the username in the window title.
        /// </summary>
        private async Task<bool> StartLogin()
        {
            string email = textBox_Username.Text.Trim();
            string token = textBox_Token.Text.Trim();

            // The placeholder texts are compared too, because a box that only shows its hint text
            // is not empty.
            if (string.IsNullOrWhiteSpace(email) || email == UsernamePlaceholderText)
            {
                MessageBox.Show("Please enter an email.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(token) || token == TokenPlaceholderText)
            {
                MessageBox.Show("Please enter a token.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The machine GUID goes with the token as hwid. If it can't be read, the literal
            // "unknown" is sent instead.
            string hwid = GetMachineGuidSafe();

            // The last two fields are always sent as empty strings.
            var values = new Dictionary<string, string>
            {
                { "token", token },
                { "hwid", hwid },
                { "eq2_server", "" },
                { "character_name", "" }
            };

            using (FormUrlEncodedContent content = new FormUrlEncodedContent(values))
            {
                HttpResponseMessage response;
                string responseText;

                try
                {
                    // Network errors and timeouts surface as exceptions here and are turned into a
                    // message box and a false result.
                    response = await _http.PostAsync(URL.Server("https://zaldevik.com/api/NewAuth.php"), content);
                    responseText = await response.Content.ReadAsStringAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Login failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A non-2xx status shows the request URI, the numeric status with its reason
                // phrase, and the response body.
                if (!response.IsSuccessStatusCode)
                {
                    MessageBox.Show(
                        "Login failed.\r\n\r\n" +
                        $"URL: {response.RequestMessage?.RequestUri}\r\n" +
                        $"HTTP: {(int)response.StatusCode} {response.ReasonPhrase}\r\n\r\n" +
                        responseText,
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return false;
                }

                var serializer = new JavaScriptSerializer();
                Dictionary<string, object> obj;

                try
                {
                    // Any parse failure shows the raw body, since the server may have returned
                    // HTML or plain text instead of JSON.
                    obj = serializer.Deserialize<Dictionary<string, object>>(responseText);
                }
                catch
                {
                    MessageBox.Show("Login failed: invalid server response.\r\n\r\n" + responseText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A missing or null status becomes "", which fails the check below and leads to
                // the failure message.
                string status = obj.TryGetValue("status", out object s) ? (s?.ToString() ?? "") : "";

                // Case-insensitive, so "AUTH_SUCCESS" is accepted too.
                if (string.Equals(status, "auth_success", StringComparison.OrdinalIgnoreCase))
                {
                    Console.WriteLine("Auth Success!");

                    loginSuccessful = true;
                    username = email;
                    System.Diagnostics.Debug.WriteLine("NewAuth raw response: " + responseText);
                    // Defaults to 5 first, so a missing or null membership_level keeps this value.
                    membershipLevel = 5;

                    if (obj.TryGetValue("membership_level", out object ml) && ml != null)
                    {
                        try
                        {
                            // Integer JSON numbers arrive as int and are used directly. A double
                            // is rounded, and anything else goes through its string form, so a
                            // value of "3" becomes 3. Any conversion failure falls back to 5.
                            membershipLevel = ml is int i ? i :
                                              ml is double d ? Convert.ToInt32(d) :
                                              Convert.ToInt32(ml.ToString());
                        }
                        catch
                        {
                            membershipLevel = 5;
                        }
                    }

                    System.Diagnostics.Debug.WriteLine($"Auth success for {username} | membershipLevel={membershipLevel}");

                    // Remembers the selected build before the list is rebuilt for the new
                    // membership level, so the selection can be checked against the new list.
                    var selectedBuild = (comboBox_Files_Build.Text ?? "").Trim();
                    ApplyManifestNavVisibility();
                    PopulateFilesBuildsForCurrentMembership();

                    {
                        // If the previous build is still in the list (matched case-insensitively),
                        // it is selected again. If not, the selection, text and files grid are
                        // cleared so no grid stays on screen for a build the account no longer
                        // offers. An empty previous selection skips this check.
                        if (selectedBuild.Length > 0)
                        {
                            var stillAllowed = comboBox_Files_Build.Items.Cast<object>()
                                .Any(x => string.Equals((x ?? "").ToString(), selectedBuild, StringComparison.OrdinalIgnoreCase));

                            if (!stillAllowed)
                            {
                                comboBox_Files_Build.SelectedIndex = -1;
                                comboBox_Files_Build.Text = "";
                                ClearFilesGrid();
                            }
                            else
                                SelectComboByText(comboBox_Files_Build, selectedBuild);
                        }
                    }

                    Text = "BJ Scripts Auto Updater - Version " + Application.ProductVersion + " - Welcome, " + username + "!";
                    return true;
                }

                // A missing or null reason is shown as "unknown". The raw reply is always
                // appended.
                string reason = obj.TryGetValue("reason", out object r) ? (r?.ToString() ?? "unknown") : "unknown";
                MessageBox.Show("Login failed.\r\n\r\nReason: " + reason + "\r\n\r\nServer response:\r\n" + responseText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads MachineGuid from HKLM\SOFTWARE\Microsoft\Cryptography without write access.
        /// Returns "unknown" if the key or value is missing, blank, or reading throws.
        /// </summary>
        private static string GetMachineGuidSafe()
        {
            const string registry_CryptographyPath = "SOFTWARE\\Microsoft\\Cryptography";
            const string registry_ValueName_MachineGuid = "MachineGuid";

            try
            {
                // The 64-bit registry view is opened explicitly, so a 32-bit process reads the
                // same key as a 64-bit one instead of the redirected WOW6432Node copy.
                using (RegistryKey registry_Key_LocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey registry_Key_Cryptography = registry_Key_LocalMachine.OpenSubKey(registry_CryptographyPath, writable: false))
                {
                    string v = registry_Key_Cryptography?.GetValue(registry_ValueName_MachineGuid)?.ToString();
                    return string.IsNullOrWhiteSpace(v) ? "unknown" : v;
                }
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// The build list is rebuilt on every click, so it always matches the current membership
        /// level, including after logging in or out.
        /// </summary>
        private void comboBox_Files_Build_Click(object sender, EventArgs e)
        {
            PopulateFilesBuildsForCurrentMembership();
        }
    }
}
