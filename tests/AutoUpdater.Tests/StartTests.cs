/*
 * Shows a new Form_Main on the shared UI thread and checks the start sequence: the startup panel
 * is visible straight after Show, and once pumping hides it the Login tab is selected, three
 * navigation buttons are disabled and button_ManageManifests is hidden.
 */
using System.Windows.Forms;
using Xunit;

namespace AutoUpdater.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsSplashThenTheLoginPage()
        {
            Ui.Run(() =>
            {
                using (var form = new Form_Main())
                {
                    form.Show();
                    Assert.True(Ui.Find<Panel>(form, "panelStartup").Visible);
                    // PumpUntil throws TimeoutException after its default 15000 ms if the panel
                    // never hides.
                    Ui.PumpUntil(() => !Ui.Find<Panel>(form, "panelStartup").Visible);

                    Assert.Same(Ui.Find<TabPage>(form, "tabPage_Login"), Ui.Find<TabControl>(form, "tabControl1").SelectedTab);
                    Assert.False(Ui.Find<Button>(form, "button_Files").Enabled);
                    Assert.False(Ui.Find<Button>(form, "button_RecentActivity").Enabled);
                    Assert.False(Ui.Find<Button>(form, "button_Settings").Enabled);
                    Assert.False(Ui.Find<Button>(form, "button_ManageManifests").Visible);
                }
            });
        }
    }
}
