/*
 * Checks sign-in on the main form against a StandIn server: which tab is shown, the title text,
 * which buttons a membership level gets, the builds a level is offered, the refusal messages, a
 * remember-me start, and how the Files list changes when a member signs in. Each test starts its
 * own server and form and reads the results from controls, the form title and the recorded dialog
 * messages.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutoUpdater.Tests
{
    public class SignInTests
    {
        [Fact]
        public void Level1_SignsInToFilesWithManageManifests_AndTheSameButtonSignsOut()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                using (var form = Ui.StartForm())
                {
                    Ui.SignIn(form, "member@example.org", "sample-level-1-token");

                    // A level-1 sign-in switches to the Files tab, puts a welcome with the email
                    // at the end of the title, shows Manage Manifests and enables Settings.
                    Assert.Same(Ui.Find<TabPage>(form, "tabPage_Files"), Ui.Find<TabControl>(form, "tabControl1").SelectedTab);
                    Assert.EndsWith("Welcome, member@example.org!", form.Text);
                    Assert.True(Ui.Find<Button>(form, "button_ManageManifests").Visible);
                    Assert.True(Ui.Find<Button>(form, "button_Settings").Enabled);

                    // Signing out takes two clicks: button_ViewLogin opens the login page, and
                    // button_Login, which signed in, now signs out.
                    Ui.Find<Button>(form, "button_ViewLogin").PerformClick();
                    Ui.Find<Button>(form, "button_Login").PerformClick();
                    Ui.Pump(200);

                    Assert.Same(Ui.Find<TabPage>(form, "tabPage_Login"), Ui.Find<TabControl>(form, "tabControl1").SelectedTab);
                    // After sign-out, the Files button is disabled and Manage Manifests is hidden
                    // again, with no dialog.
                    Assert.False(Ui.Find<Button>(form, "button_Files").Enabled);
                    Assert.False(Ui.Find<Button>(form, "button_ManageManifests").Visible);
                    Assert.Empty(Ui.Dialogs);
                }
            });
        }

        [Fact]
        public void Level5_HidesManageManifests_AndOffersOnlyLiveAndPublicTest()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                using (var form = Ui.StartForm())
                {
                    Ui.SignIn(form, "member@example.org", "sample-level-5-token");
                    // The game is picked first, since the build list follows the game.
                    Ui.Find<ComboBox>(form, "comboBox_Files_Game").SelectedItem = "EverQuest 2";

                    Assert.False(Ui.Find<Button>(form, "button_ManageManifests").Visible);
                    // A level-5 member is offered only Live and Public Test for this game, with
                    // Private Test left out.
                    Assert.Equal(new[] { "Live", "Public Test" }, Ui.Find<ComboBox>(form, "comboBox_Files_Build").Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void UnknownTokenAndEmptyEmail_StayOnTheLoginPageWithTheirMessage()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                using (var form = Ui.StartForm())
                {
                    Ui.SignIn(form, "member@example.org", "no-such-token");
                    // An unknown token brings a dialog that carries the server's reason.
                    Assert.Contains("Reason: Unknown token.", Ui.Dialogs.Single());

                    // The request count is taken first. An empty email is refused with its own
                    // message and the count stays the same, so the check runs before anything is
                    // sent.
                    int requests = standIn.Requests.Count;
                    Ui.SignIn(form, "", "sample-level-1-token");
                    Assert.Equal("Please enter an email.", Ui.Dialogs.Last());
                    Assert.Equal(requests, standIn.Requests.Count);

                    // Both refusals leave the form on the login tab with Files disabled.
                    Assert.Same(Ui.Find<TabPage>(form, "tabPage_Login"), Ui.Find<TabControl>(form, "tabControl1").SelectedTab);
                    Assert.False(Ui.Find<Button>(form, "button_Files").Enabled);
                }
            });
        }

        [Fact]
        public void RememberMe_SignsInByItselfAtTheNextStart()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                {
                    // Only the first form signs in; the next form must sign in by itself from the
                    // remembered values.
                    using (var form = Ui.StartForm())
                        Ui.SignIn(form, "member@example.org", "sample-level-2-token", rememberMe: true);

                    using (var next = Ui.StartForm())
                    {
                        Assert.Same(Ui.Find<TabPage>(next, "tabPage_Files"), Ui.Find<TabControl>(next, "tabControl1").SelectedTab);
                        Assert.EndsWith("Welcome, member@example.org!", next.Text);
                        // membershipLevel is static, so it holds the level of the latest sign-in
                        // across form instances.
                        Assert.Equal(2, Form_Main.membershipLevel);
                    }
                }
            });
        }

        [Fact]
        public void SignIn_KeepsTheRestoredBuild_AndListsItAtTheMembersLevel()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    // common.iss is published at level 5 and staff.iss at level 1.
                    standIn.Publish("EverQuest 2", "Private Test", ("Scripts/common.iss", "common", 5), ("Scripts/staff.iss", "staff", 1));
                    var innerSpace = Ui.Temp();
                    System.IO.File.WriteAllText(System.IO.Path.Combine(innerSpace, "InnerSpace.exe"), "");
                    Properties.Settings.Default.InnerSpaceFolder = innerSpace;
                    Properties.Settings.Default.FilesLastGame = "EverQuest 2";
                    Properties.Settings.Default.FilesLastBuild = "Private Test";

                    using (var form = Ui.StartForm())
                    {
                        var files = Ui.Field<System.Collections.IList>(form, "_filesAll");
                        // Before anyone signs in, both entries are listed for the restored game
                        // and build.
                        Ui.PumpUntil(() => files.Count == 2);

                        Ui.SignIn(form, "member@example.org", "sample-level-2-token");
                        // After a level-2 sign-in, only common.iss remains, so the list is fetched
                        // again at the member's level.
                        Ui.PumpUntil(() => files.Count == 1 && !Ui.Field<bool>(form, "_filesBusy"));

                        // The build restored from settings is still selected after sign-in.
                        Assert.Equal("Private Test", Ui.Find<ComboBox>(form, "comboBox_Files_Build").Text);
                        Assert.Equal("Scripts/common.iss", Ui.Prop(files[0], "RelativePath"));
                    }
                }
            });
        }
    }
}
