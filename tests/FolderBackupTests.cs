/*
 * Drives the look-and-feel file through a save and a load, and drives the main window end to end
 * by finding its controls by name. A second window then checks that the choices typed into the
 * first come back. Both tests change shared static state, UserLookAndFeel.Default and
 * StringsFile.settingsFolder, which is why the assembly runs its tests one at a time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Xunit;
using Zalriren;

namespace FolderBackup.Tests
{
    public class FolderBackupTests
    {
        [Fact]
        public void LookAndFeelComesBackFromItsFileAndStaysWithoutOne()
        {
            // A Guid name keeps runs from reading each other's files.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            UserLookAndFeel.Default.SkinName = "Blue";
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Office2003;
            UserLookAndFeel.Default.UseWindowsXPTheme = true;
            LookAndFeelSettings.Save(file);

            UserLookAndFeel.Default.SkinName = "Black";
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Flat;
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            // A missing file leaves the current values alone, so the skin stays "Black".
            LookAndFeelSettings.Load(file + ".missing");
            Assert.Equal("Black", UserLookAndFeel.Default.SkinName);

            LookAndFeelSettings.Load(file);
            Assert.Equal("Blue", UserLookAndFeel.Default.SkinName);
            Assert.Equal(LookAndFeelStyle.Office2003, UserLookAndFeel.Default.Style);
            Assert.True(UserLookAndFeel.Default.UseWindowsXPTheme);
        }

        [Fact]
        public void MainWindowBacksUpAndShowsTheSameChoicesAgain()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string source = Path.Combine(root, "source"), backupFolder = Path.Combine(root, "backup");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "sub", "file.txt"), "content");
            // Set before any form is made, so both windows read and write settings in this run's
            // own folder and nothing from earlier runs leaks in.
            StringsFile.settingsFolder = Path.Combine(root, "settings");

            using (FormMain form = new FormMain())
            {
                // Show raises Load, which fills the controls from settings; the values are set
                // after it so Load cannot overwrite them.
                form.Show();
                Find<TextBox>(form, "txtSourceFolder").Text = source;
                Find<TextBox>(form, "txtBackupFolder").Text = backupFolder;
                Find<ComboBox>(form, "cboBackupRegime").SelectedIndex = (int)Enumerators.BackupRegime.DayOfWeek;
                Find<TextBox>(form, "txtPassword").Text = "secret";
                Find<CheckBox>(form, "chkRememberPassword").Checked = true;
                // PerformClick runs btnBackup_Click synchronously, so the copy and the zip exist
                // when it returns.
                Find<Button>(form, "btnBackup").PerformClick();
                Assert.StartsWith("Finished", Find<Label>(form, "lblStatus").Text);
                form.Close();
            }
            // The DayOfWeek regime names the folder after the weekday, for example "Monday".
            string target = Path.Combine(backupFolder, DateTime.Now.DayOfWeek.ToString());
            Assert.Equal("content", File.ReadAllText(Path.Combine(target, "sub", "file.txt")));
            Assert.True(File.Exists(target + ".zip"));

            // A fresh window shows only what Load restores; the password comes back decrypted
            // because remember was checked.
            using (FormMain form = new FormMain())
            {
                form.Show();
                Assert.Equal(source, Find<TextBox>(form, "txtSourceFolder").Text);
                Assert.Equal(backupFolder, Find<TextBox>(form, "txtBackupFolder").Text);
                Assert.Equal((int)Enumerators.BackupRegime.DayOfWeek, Find<ComboBox>(form, "cboBackupRegime").SelectedIndex);
                Assert.Equal("secret", Find<TextBox>(form, "txtPassword").Text);
                Assert.True(Find<CheckBox>(form, "chkRememberPassword").Checked);
                form.Close();
            }
        }

        /// <summary>
        /// The true argument also searches nested controls; a missing name makes [0] throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
