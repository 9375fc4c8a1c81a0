/*
 * Fills the program and build dropdowns; the display strings also act as keys, because URL matches
 * them by exact text.
 */
using System.Windows.Forms;

namespace AutoUpdater
{
    public static class SupportedGames
    {
        public static void PopulatePrograms(ComboBox _comboBoxPrograms)
        {
            // Appends without clearing, so calling this twice lists each program twice.
            _comboBoxPrograms.Items.Add("EverQuest 2");
            _comboBoxPrograms.Items.Add("EVE Online");
        }

        public static void PopulateBuild(ComboBox _comboBoxPrograms, ComboBox _comboBoxBuilds)
        {
            // Unrecognised program text leaves the build list as it was; only the first program
            // offers an Internal build.
            if (_comboBoxPrograms.Text == "EverQuest 2")
            {
                _comboBoxBuilds.Items.Clear();
                _comboBoxBuilds.Items.Add("Live");
                _comboBoxBuilds.Items.Add("Public Test");
                _comboBoxBuilds.Items.Add("Private Test");
                _comboBoxBuilds.Items.Add("Internal");
            }
            else if (_comboBoxPrograms.Text == "EVE Online")
            {
                _comboBoxBuilds.Items.Clear();
                _comboBoxBuilds.Items.Add("Live");
                _comboBoxBuilds.Items.Add("Public Test");
                _comboBoxBuilds.Items.Add("Private Test");
            }
        }
    }
}
