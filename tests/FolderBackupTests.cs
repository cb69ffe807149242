using System;
using System.IO;
using DevExpress.LookAndFeel;
using Xunit;

namespace FolderBackup.Tests
{
    public class FolderBackupTests
    {
        [Fact]
        public void LookAndFeelComesBackFromItsFileAndStaysWithoutOne()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            UserLookAndFeel.Default.SkinName = "Blue";
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Office2003;
            UserLookAndFeel.Default.UseWindowsXPTheme = true;
            LookAndFeelSettings.Save(file);

            UserLookAndFeel.Default.SkinName = "Black";
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Flat;
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            LookAndFeelSettings.Load(file + ".missing");
            Assert.Equal("Black", UserLookAndFeel.Default.SkinName);

            LookAndFeelSettings.Load(file);
            Assert.Equal("Blue", UserLookAndFeel.Default.SkinName);
            Assert.Equal(LookAndFeelStyle.Office2003, UserLookAndFeel.Default.Style);
            Assert.True(UserLookAndFeel.Default.UseWindowsXPTheme);
        }
    }
}
