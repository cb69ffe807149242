/*
 * Checks that Cryption round-trips text and files only under their password. Checks the fallbacks
 * of the Utils conversions and that SettingsHandler values survive into a new instance. The
 * assembly attribute turns off parallel runs because tests reassign StringsFile.settingsFolder and
 * other static state.
 */
using System;
using System.IO;
using Xunit;
using Zalriren;
using Zalriren.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FolderBackup.Tests
{
    public class ZalrirenTests
    {
        [Fact]
        public void CryptionGivesTextAndFileBackOnlyWithTheirPassword()
        {
            string cipherText = Cryption.Encrypt("C:\\Data", "secret");
            Assert.NotEqual("C:\\Data", cipherText);
            Assert.Equal("C:\\Data", Cryption.Decrypt(cipherText, "secret"));
            // A wrong password returns a value instead of throwing, and that value is not the
            // plain text.
            Assert.NotEqual("C:\\Data", Cryption.Decrypt(cipherText, "wrong"));

            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string plain = Path.Combine(folder, "plain.txt"), encrypted = plain + ".enc", decrypted = plain + ".dec";
            File.WriteAllText(plain, "file content");
            // Both output files are pre-filled with 100 characters, so the checks below show that
            // each is replaced whole rather than overwritten in part.
            File.WriteAllText(encrypted, new string('x', 100));
            File.WriteAllText(decrypted, new string('x', 100));
            Cryption.Encrypt(plain, encrypted, "secret");
            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(encrypted));
            Cryption.Decrypt(encrypted, decrypted, "secret");
            Assert.Equal("file content", File.ReadAllText(decrypted));
            // A file that does not exist gives null rather than an exception.
            Assert.Null(new Cryption().GetFileHashCode(new FileInfo(plain + ".missing")));
        }

        [Fact]
        public void CryptionWithoutPasswordOrCipherGivesNoText()
        {
            // An empty password gives null both ways, while empty cipher text gives an empty
            // string.
            Assert.Null(Cryption.Encrypt("text", string.Empty));
            Assert.Null(Cryption.Decrypt(Cryption.Encrypt("text", "secret"), string.Empty));
            Assert.Equal(string.Empty, Cryption.Decrypt(string.Empty, "secret"));
            // Text that is not Base64 comes back unchanged instead of throwing.
            Assert.Equal("not base64!", Cryption.Decrypt("not base64!", "secret"));
        }

        [Fact]
        public void UtilsConversionsFallBackToTheirDefaults()
        {
            Assert.Equal("text", Utils.ObjectToString("text"));
            // Empty and null both give null.
            Assert.Null(Utils.ObjectToString(string.Empty));
            Assert.Null(Utils.ObjectToString(null));

            Assert.Equal(2, Utils.ObjectToInt("2"));
            // Text that is not a number, and null, give -1.
            Assert.Equal(-1, Utils.ObjectToInt("two"));
            Assert.Equal(-1, Utils.ObjectToInt(null));

            Assert.True(Utils.ObjectToBool("True"));
            // Only text read as a boolean counts; "yes" gives false, and null gives the passed
            // default.
            Assert.False(Utils.ObjectToBool("yes"));
            Assert.True(Utils.ObjectToBool(null, true));

            DateTime day = new DateTime(2026, 12, 13);
            Assert.Equal(day, Utils.ObjectToDateTime_Min(day));
            // A value that is not a date gives DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, Utils.ObjectToDateTime_Min("no date"));
        }

        [Fact]
        public void SettingsHandlerReadsBackWhatItSavedAfterARestart()
        {
            // A fresh folder, so no settings from earlier runs are read.
            StringsFile.settingsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            SettingsHandler handler = new SettingsHandler();
            handler.SaveStringSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastSourceFolder, "/data");
            // These overloads take no group, yet they are read back under Setup below, so they
            // save into that group.
            handler.SaveStringSetting(Enumerators.SettingNames.LastBackupFolder, "/backup");
            handler.SaveIntSetting(Enumerators.SettingNames.LastBackupRegime, 2);
            handler.SaveBoolSetting(Enumerators.SettingNames.RememberPassword, true);
            handler.SaveSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastSavedListFolder, "/lists");
            handler.SaveSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastPassword, "secret");
            // Saving an empty string after "secret" clears the value: the string reads back empty,
            // the int gives -1 and the bool gives false.
            handler.SaveSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastPassword, string.Empty);

            // A new handler must read from disk, so this shows that the values were written and
            // not only held in memory.
            handler = new SettingsHandler();
            Assert.Equal("/data", handler.GetStringSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastSourceFolder));
            Assert.Equal("/backup", handler.GetStringSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastBackupFolder));
            Assert.Equal(2, handler.GetIntSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastBackupRegime));
            Assert.True(handler.GetBoolSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.RememberPassword));
            Assert.Equal("/lists", handler.GetStringSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastSavedListFolder));
            Assert.Equal(string.Empty, handler.GetStringSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastPassword));
            Assert.Equal(-1, handler.GetIntSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastPassword));
            Assert.False(handler.GetBoolSetting(Enumerators.settingGroups.Setup, Enumerators.SettingNames.LastPassword));
        }
    }
}
