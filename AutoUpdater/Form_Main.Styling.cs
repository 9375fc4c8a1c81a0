/*
 * Applies a dark theme to the main form and drives its custom side navigation, login field
 * styling, activity log scrolling, shadow painting and corner rounding. Navigation state flows one
 * way: tabControl1.SelectedTab is read by RefreshSelectedNavFromCurrentTab, which calls
 * SetSelectedNav to restyle all five nav buttons and move the accent indicator; the hover handlers
 * record _hoveredNavButton and then run that same path. ApplyTheme walks the whole control tree
 * and skips the nav buttons, the login host panels and the placeholder text boxes, which are
 * styled by their own code here. The login fields put placeholder text in the text box itself,
 * clear it on focus and restore it on blur when the box is left blank.
 */
using AutoUpdater.Classes;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutoUpdater
{
    public partial class Form_Main : Form
    {
        #region Auto scroll to bottom

        /// <summary>
        /// Puts the caret at the end with no selection and scrolls it into view; if the box is null
        /// or disposed the method does nothing.
        /// </summary>
        private void ScrollToBottom()
        {
            if (richTextBoxRecentActivity == null || richTextBoxRecentActivity.IsDisposed) return;

            richTextBoxRecentActivity.SelectionStart = richTextBoxRecentActivity.TextLength;
            richTextBoxRecentActivity.SelectionLength = 0;

            richTextBoxRecentActivity.ScrollToCaret();
        }

        /// <summary>
        /// Keeps only the newest RecentActivityMaxLines entries by cutting from the front, and
        /// returns true only when entries were removed. For example, with 105 entries and a maximum
        /// of 100, removeCount is 5 and indexes 0 to 4 are dropped.
        /// </summary>
        private bool TrimRecentActivityEntries()
        {
            if (_recentActivityEntries.Count <= RecentActivityMaxLines)
                return false;

            int removeCount = _recentActivityEntries.Count - RecentActivityMaxLines;

            // Remove oldest from the front
            _recentActivityEntries.RemoveRange(0, removeCount);

            return true;
        }

        /// <summary>
        /// Same steps as ScrollToBottom but with no null or disposed check, so the rich text box
        /// must exist and be alive when this is called.
        /// </summary>
        private void ScrollRecentActivityToBottom()
        {
            richTextBoxRecentActivity.SelectionStart = richTextBoxRecentActivity.TextLength;
            richTextBoxRecentActivity.SelectionLength = 0;
            richTextBoxRecentActivity.ScrollToCaret();
        }

        #endregion

        #region Nav Indicator

        /// <summary>
        /// Does nothing before the form has a handle or while the nav panel or tab control is
        /// hidden, because the indicator is placed from the buttons' current positions.
        /// </summary>
        private void RepositionNavIndicator()
        {
            if (!IsHandleCreated || !panel1.Visible || !tabControl1.Visible) return;
            RefreshSelectedNavFromCurrentTab();
        }

        private void InitializeTabControlSize()
        {
            // Multiline with a fixed item size one pixel tall squeezes the tab headers down, so
            // the pages show without a usable tab strip and the side buttons do the switching.
            tabControl1.Multiline = true;
            tabControl1.ItemSize = new Size(0, 1);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.Height = this.Height - 25;
        }

        private void LoadNavIcons()
        {
            // Each icon is looked up by name first. Login, files and settings pass the same
            // fallback for both states, so without the named resources those buttons look the same
            // whether or not they are selected.
            _loginDefault = TryGetResourceImage("login_default", Properties.Resources.login__2_);
            _loginSelected = TryGetResourceImage("login_selected", Properties.Resources.login__2_);
            _filesDefault = TryGetResourceImage("files_default", Properties.Resources.login__3_);
            _filesSelected = TryGetResourceImage("files_selected", Properties.Resources.login__3_);
            _recentactivityDefault = TryGetResourceImage("recentactivity_default", Properties.Resources.recentactivity_default);
            _recentactivitySelected = TryGetResourceImage("recentactivity_selected", Properties.Resources.recentactivity_selected);
            _settingsDefault = TryGetResourceImage("settings_default", Properties.Resources.settings);
            _settingsSelected = TryGetResourceImage("settings_selected", Properties.Resources.settings);
            _manifestDefault = TryGetResourceImage("manifest_default", Properties.Resources.manifest_default);
            _manifestSelected = TryGetResourceImage("manifest_selected", Properties.Resources.manifest_selected);
        }

        /// <summary>
        /// Returns the fallback when the named resource is missing, is not an Image, or the lookup
        /// throws; every exception is swallowed.
        /// </summary>
        private static Image TryGetResourceImage(string resourceName, Image fallback)
        {
            try
            {
                var obj = Properties.Resources.ResourceManager.GetObject(resourceName);
                if (obj is Image img) return img;
            }
            catch
            {
                // ignore
            }

            return fallback;
        }

        private bool IsNavButtonHovered(System.Windows.Forms.Button b)
        {
            return ReferenceEquals(_hoveredNavButton, b);
        }

        /// <summary>
        /// Restyles one nav button as an icon-only flat button; text is cleared so only the image
        /// shows.
        /// </summary>
        private void StyleNavButton(System.Windows.Forms.Button b, bool selected, Image defaultIcon, Image selectedIcon)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;

            // Prevent keyboard focus from taking over visuals
            b.TabStop = false;
            b.UseVisualStyleBackColor = false;

            b.Text = "";
            b.ImageAlign = ContentAlignment.MiddleCenter;

            // Fallback colors (non-image)
            b.BackColor = selected ? Theme.Bg1 : Theme.Bg0;
            // Hovering paints the accent background; together with the icon rule below, a hovered
            // selected button shows its default icon on the accent color.
            b.FlatAppearance.MouseOverBackColor = Theme.Accent;
            b.FlatAppearance.MouseDownBackColor = Theme.ControlBg;

            // Icon swap: selected and not hovered => selected icon, else default
            bool showDefault = !selected || IsNavButtonHovered(b);
            b.Image = showDefault ? defaultIcon : selectedIcon;
        }

        /// <summary>
        /// Draws the selection mark as a 4 pixel accent strip at the left edge, as tall as the
        /// button and aligned with its top. Top is copied from b.Top, so it lines up only when the
        /// indicator and the buttons share a parent.
        /// </summary>
        private void MoveNavIndicatorTo(System.Windows.Forms.Button b)
        {
            panelNavIndicator.Visible = true;

            panelNavIndicator.BackColor = Theme.Accent;
            panelNavIndicator.Width = 4;
            panelNavIndicator.Height = b.Height;
            panelNavIndicator.Left = 0;
            panelNavIndicator.Top = b.Top;
            // Keeps the strip drawn above the button it overlaps.
            panelNavIndicator.BringToFront();

            // Debug.WriteLine is compiled only into builds that define DEBUG.
            Debug.WriteLine($"Indicator: Visible={panelNavIndicator.Visible} Bounds={panelNavIndicator.Bounds}");
        }

        /// <summary>
        /// All five buttons are restyled on every call, so the previously selected one goes back to
        /// its default look before the indicator moves.
        /// </summary>
        private void SetSelectedNav(System.Windows.Forms.Button selected)
        {
            // IMPORTANT: swap images, do NOT draw text
            StyleNavButton(button_ViewLogin, selected == button_ViewLogin, _loginDefault, _loginSelected);
            StyleNavButton(button_Files, selected == button_Files, _filesDefault, _filesSelected);
            StyleNavButton(button_RecentActivity, selected == button_RecentActivity, _recentactivityDefault, _recentactivitySelected);
            StyleNavButton(button_Settings, selected == button_Settings, _settingsDefault, _settingsSelected);
            StyleNavButton(button_ManageManifests, selected == button_ManageManifests, _manifestDefault, _manifestSelected);

            MoveNavIndicatorTo(selected);
        }

        private void RefreshSelectedNavFromCurrentTab()
        {
            // If the selected tab is none of the five pages, nothing is restyled and the nav keeps
            // its previous look.
            if (ReferenceEquals(tabControl1.SelectedTab, tabPage_Login)) SetSelectedNav(button_ViewLogin);
            else if (ReferenceEquals(tabControl1.SelectedTab, tabPage_Files)) SetSelectedNav(button_Files);
            else if (ReferenceEquals(tabControl1.SelectedTab, tabPage_RecentActivity)) SetSelectedNav(button_RecentActivity);
            else if (ReferenceEquals(tabControl1.SelectedTab, tabPage_Settings)) SetSelectedNav(button_Settings);
            else if (ReferenceEquals(tabControl1.SelectedTab, tabPage_ManageManifests)) SetSelectedNav(button_ManageManifests);
        }

        /// <summary>
        /// Records the hovered button and then restyles the whole nav, since the icon choice in
        /// StyleNavButton depends on hover state.
        /// </summary>
        private void NavButton_MouseEnter(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.Button b)) return;
            _hoveredNavButton = b;
            RefreshSelectedNavFromCurrentTab();
        }

        private void NavButton_MouseLeave(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.Button b)) return;
            // Clears the hover only when the leaving button is the one recorded, so a leave event
            // from another button cannot wipe a newer hover.
            if (ReferenceEquals(_hoveredNavButton, b)) _hoveredNavButton = null;
            RefreshSelectedNavFromCurrentTab();
        }

        /// <summary>
        /// UseVisualStyleBackColor is turned off on each page so its BackColor is actually used;
        /// background images are cleared, then every descendant is themed.
        /// </summary>
        private void ApplyTheme()
        {
            BackColor = Theme.Bg0;
            ForeColor = Theme.Text;

            panel1.BackColor = Theme.Bg0;
            panelNavIndicator.BackColor = Theme.Accent;

            tabControl1.BackColor = Theme.Bg0;

            foreach (TabPage tp in tabControl1.TabPages)
            {
                tp.UseVisualStyleBackColor = false;
                tp.BackColor = Theme.Bg0;
                tp.ForeColor = Theme.Text;
                tp.BackgroundImage = null;
            }

            ApplyThemeToChildren(this);
        }

        /// <summary>
        /// Depth-first over all descendants. Only the first matching type branch applies, and the
        /// recursion at the end runs for every control that has children. RichTextBox is not a
        /// TextBox and CheckBox is not a Button, so each reaches its own branch.
        /// </summary>
        private void ApplyThemeToChildren(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Panel p)
                {
                    // IMPORTANT: do NOT darken the special host panels
                    if (p != panel1 && p != panelUsernameHost && p != panelTokenHost &&
                        p != panelLoginBackground)
                    {
                        p.BackColor = Theme.Bg0;
                    }

                    p.ForeColor = Theme.Text;
                }
                else if (c is TabControl tcLocal)
                {
                    tcLocal.BackColor = Theme.Bg0;
                    tcLocal.ForeColor = Theme.Text;
                }
                else if (c is TabPage tpLocal)
                {
                    tpLocal.BackColor = Theme.Bg0;
                    tpLocal.ForeColor = Theme.Text;
                }
                else if (c is Label lbl)
                {
                    lbl.ForeColor = Theme.Text;
                    lbl.BackColor = Color.Transparent;
                }
                else if (c is System.Windows.Forms.Button b)
                {
                    // nav buttons are custom; the rest are normal Theme buttons
                    if (b != button_ViewLogin && b != button_Files && b != button_RecentActivity && b != button_Settings && b != button_ManageManifests
                        && b != button_Login)
                    {
                        b.FlatStyle = FlatStyle.Flat;
                        b.FlatAppearance.BorderSize = 0;
                        b.BackColor = Theme.Bg1;
                        b.ForeColor = Theme.Text;
                        b.FlatAppearance.MouseOverBackColor = Theme.ControlBgHot;
                        b.FlatAppearance.MouseDownBackColor = Theme.ControlBg;
                    }
                }
                else if (c is TextBox tb)
                {
                    // IMPORTANT: do NOT stamp the textbox colors over the placeholder logic
                    if (tb != textBox_Username && tb != textBox_Token)
                    {
                        tb.BackColor = Theme.ControlBg;
                        tb.ForeColor = Theme.Text;
                        tb.BorderStyle = BorderStyle.FixedSingle;
                    }
                }
                else if (c is RichTextBox rtb)
                {
                    rtb.BackColor = Theme.ControlBg;
                    rtb.ForeColor = Theme.Text;
                    rtb.BorderStyle = BorderStyle.FixedSingle;
                }
                else if (c is ComboBox cb)
                {
                    cb.BackColor = Theme.ControlBg;
                    cb.ForeColor = Theme.Text;
                }
                else if (c is CheckBox chk)
                {
                    chk.ForeColor = Theme.Text;
                    chk.BackColor = Color.Transparent;
                }
                else if (c is ListBox lb)
                {
                    lb.BackColor = Theme.ControlBg;
                    lb.ForeColor = Theme.Text;
                    lb.BorderStyle = BorderStyle.FixedSingle;
                }

                if (c.HasChildren) ApplyThemeToChildren(c);
            }
        }

        /// <summary>
        /// The professional renderer takes its colors from DarkMenuColors; each top-level menu item
        /// and its dropdowns are then colored.
        /// </summary>
        private void ApplyMenuTheme(MenuStrip ms)
        {
            ms.BackColor = Theme.Bg1;
            ms.ForeColor = Theme.Text;
            ms.Renderer = new ToolStripProfessionalRenderer(new DarkMenuColors());

            foreach (ToolStripMenuItem item in ms.Items.OfType<ToolStripMenuItem>())
                ApplyToolStripItemTheme(item);
        }

        private void ApplyToolStripItemTheme(ToolStripMenuItem item)
        {
            item.ForeColor = Theme.Text;
            item.BackColor = Theme.Bg1;

            // Every dropdown item gets colors, including separators, but only menu items are
            // walked further.
            foreach (ToolStripItem d in item.DropDownItems)
            {
                d.ForeColor = Theme.Text;
                d.BackColor = Theme.Bg1;

                if (d is ToolStripMenuItem sub)
                    ApplyToolStripItemTheme(sub);
            }
        }

        #endregion

        #region Login styling

        /// <summary>
        /// Makes a 40 pixel host whose padding (10, 9, 10, 0) insets a borderless text box docked
        /// to fill it. Multiline lets the box take the docked height; the Enter key handler then
        /// keeps it to one line. Removing the handler before adding it means repeated calls attach
        /// it only once.
        /// </summary>
        private void StyleTextBoxHost(Panel host, TextBox tb)
        {
            host.Height = 40;
            host.Padding = new Padding(10, 9, 10, 0);

            host.BackColor = Theme.ControlBg;

            tb.BorderStyle = BorderStyle.None;
            tb.Multiline = true;
            tb.Dock = DockStyle.Fill;
            tb.AcceptsReturn = false;
            tb.WordWrap = false;
            tb.ScrollBars = ScrollBars.None;

            tb.BackColor = Theme.ControlBg;
            tb.ForeColor = Theme.Text;

            tb.TextAlign = HorizontalAlignment.Left;

            tb.KeyPress -= TextBoxNoEnter_KeyPress;
            tb.KeyPress += TextBoxNoEnter_KeyPress;
        }

        /// <summary>
        /// Draws the source into a new transparent bitmap of the given size with the same DPI and
        /// high-quality interpolation; the caller owns the new bitmap, and the source is left
        /// untouched.
        /// </summary>
        private static Image ScaleImageHighQuality(Image src, int width, int height)
        {
            var bmp = new Bitmap(width, height);
            bmp.SetResolution(src.HorizontalResolution, src.VerticalResolution);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.DrawImage(src, new Rectangle(0, 0, width, height));
            }

            return bmp;
        }

        /// <summary>
        /// The icon is scaled to 18 by 18 and placed at x = 12, vertically centered: in a 40 pixel
        /// host that is (40 − 18) / 2 = 11. Left padding 40 leaves a 10 pixel gap after the icon's
        /// right edge at 30. If StyleTextBoxHost runs on this panel afterwards, its left padding of
        /// 10 replaces this one. Handlers are removed before being added, so repeated setup does
        /// not attach duplicates.
        /// </summary>
        private void SetupUsernamePlaceholderWithIcon()
        {
            // Scale the icon properly instead of stretching
            var original = Properties.Resources.icon_email;
            pictureBoxUsernameIcon.Image = ScaleImageHighQuality(original, 18, 18);
            pictureBoxUsernameIcon.Size = new Size(18, 18);
            pictureBoxUsernameIcon.SizeMode = PictureBoxSizeMode.CenterImage;

            pictureBoxUsernameIcon.Location = new Point(12, (panelUsernameHost.Height - pictureBoxUsernameIcon.Height) / 2);
            pictureBoxUsernameIcon.BackColor = Color.Transparent;

            panelUsernameHost.Padding = new Padding(
                left: 40, // icon + gap
                top: 9,
                right: 12,
                bottom: 0
            );

            ApplyPlaceholder(textBox_Username, UsernamePlaceholderText);

            textBox_Username.GotFocus -= Username_GotFocus;
            textBox_Username.LostFocus -= Username_LostFocus;
            textBox_Username.GotFocus += Username_GotFocus;
            textBox_Username.LostFocus += Username_LostFocus;

            pictureBoxUsernameIcon.Click -= UsernameIcon_Click;
            pictureBoxUsernameIcon.Click += UsernameIcon_Click;

            panelUsernameHost.SizeChanged -= UsernameHost_SizeChanged;
            panelUsernameHost.SizeChanged += UsernameHost_SizeChanged;
        }

        private void UsernameIcon_Click(object sender, EventArgs e) => textBox_Username.Focus();

        /// <summary>
        /// Keeps the icon vertically centered whenever the host's height changes.
        /// </summary>
        private void UsernameHost_SizeChanged(object sender, EventArgs e)
        {
            pictureBoxUsernameIcon.Location = new Point(12, (panelUsernameHost.Height - pictureBoxUsernameIcon.Height) / 2);
        }

        private void Username_GotFocus(object sender, EventArgs e)
        {
            ClearPlaceholder(textBox_Username, UsernamePlaceholderText);
        }

        /// <summary>
        /// Whitespace-only input counts as empty and is replaced by the placeholder.
        /// </summary>
        private void Username_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBox_Username.Text))
                ApplyPlaceholder(textBox_Username, UsernamePlaceholderText);
        }

        /// <summary>
        /// Sets up the token field the same way as the username field, using the key icon and the
        /// token placeholder.
        /// </summary>
        private void SetupTokenPlaceholderWithIcon()
        {
            var original = Properties.Resources.icon_key;
            pictureBoxTokenIcon.Image = ScaleImageHighQuality(original, 18, 18);
            pictureBoxTokenIcon.Size = new Size(18, 18);
            pictureBoxTokenIcon.SizeMode = PictureBoxSizeMode.CenterImage;

            pictureBoxTokenIcon.Location = new Point(12, (panelTokenHost.Height - pictureBoxTokenIcon.Height) / 2);
            pictureBoxTokenIcon.BackColor = Color.Transparent;

            panelTokenHost.Padding = new Padding(
                left: 40, // icon + gap
                top: 9,
                right: 12,
                bottom: 0
            );

            ApplyPlaceholder(textBox_Token, TokenPlaceholderText);

            textBox_Token.GotFocus -= Token_GotFocus;
            textBox_Token.LostFocus -= Token_LostFocus;
            textBox_Token.GotFocus += Token_GotFocus;
            textBox_Token.LostFocus += Token_LostFocus;

            pictureBoxTokenIcon.Click -= TokenIcon_Click;
            pictureBoxTokenIcon.Click += TokenIcon_Click;

            panelTokenHost.SizeChanged -= TokenHost_SizeChanged;
            panelTokenHost.SizeChanged += TokenHost_SizeChanged;
        }

        private void TokenIcon_Click(object sender, EventArgs e) => textBox_Token.Focus();

        private void TokenHost_SizeChanged(object sender, EventArgs e)
        {
            pictureBoxTokenIcon.Location = new Point(12, (panelTokenHost.Height - pictureBoxTokenIcon.Height) / 2);
        }

        /// <summary>
        /// Clears only when the box still holds the exact placeholder, so real input survives
        /// refocusing.
        /// </summary>
        private void Token_GotFocus(object sender, EventArgs e)
        {
            ClearPlaceholder(textBox_Token, TokenPlaceholderText);
            // no password masking
        }

        private void Token_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBox_Token.Text))
                ApplyPlaceholder(textBox_Token, TokenPlaceholderText);
        }

        /// <summary>
        /// The placeholder is stored in Text itself, so code reading Text from an empty, unfocused
        /// box gets the placeholder string and must compare against it.
        /// </summary>
        private void ApplyPlaceholder(TextBox tb, string placeholder)
        {
            tb.ForeColor = _placeholderColor;
            tb.Text = placeholder;
        }

        /// <summary>
        /// Uses an ordinal comparison, so input exactly equal to the placeholder is also cleared on
        /// focus.
        /// </summary>
        private void ClearPlaceholder(TextBox tb, string placeholder)
        {
            if (!string.Equals(tb.Text, placeholder, StringComparison.Ordinal)) return;
            tb.Text = "";
            tb.ForeColor = Theme.Text;
        }

        /// <summary>
        /// Marking Enter as handled stops the multiline box from inserting a line break.
        /// </summary>
        private void TextBoxNoEnter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                e.Handled = true;
        }

        /// <summary>
        /// Centers the login panel in the login page's client area and clamps each coordinate at 0.
        /// For example, a 600 pixel wide page and an 800 pixel wide panel give x = −100, which
        /// becomes 0, so the panel sticks to the left edge instead of going off screen.
        /// </summary>
        private void CenterLoginPanel()
        {
            if (panelLoginBackground == null || tabPage_Login == null) return;

            int x = (tabPage_Login.ClientSize.Width - panelLoginBackground.Width) / 2;
            int y = (tabPage_Login.ClientSize.Height - panelLoginBackground.Height) / 2;

            panelLoginBackground.Left = Math.Max(0, x);
            panelLoginBackground.Top = Math.Max(0, y);
        }

        #endregion

        /// <summary>
        /// Paints a translucent black rectangle offset by 4 pixels on the form's own surface,
        /// behind all child controls, so it shows only where no child covers it. It uses the
        /// panel's Left and Top, which are in the coordinates of the panel's parent.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (var shadowBrush = new SolidBrush(Color.FromArgb(40, 0, 0, 0)))
            {
                e.Graphics.FillRectangle(
                    shadowBrush,
                    panelLoginBackground.Left + 4,
                    panelLoginBackground.Top + 4,
                    panelLoginBackground.Width,
                    panelLoginBackground.Height
                );
            }
        }

        /// <summary>
        /// AddArc takes a bounding box, so radius is the arc's diameter: a value of 20 gives
        /// corners curved 10 pixels in. The region comes from the panel's current size, so it must
        /// be rebuilt after a resize, and its clipped edges are not anti-aliased.
        /// </summary>
        private void RoundPanelCorners(Panel panel, int radius)
        {
            var path = new System.Drawing.Drawing2D.GraphicsPath();

            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(panel.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(panel.Width - radius, panel.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, panel.Height - radius, radius, radius, 90, 90);

            path.CloseAllFigures();
            panel.Region = new Region(path);
            path.Dispose();
        }

    }
}
