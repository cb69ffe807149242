/*
 * Tests that xDirectory.Backup copies a source tree into a regime-named folder inside the backup
 * folder and writes a password-protected zip beside it, passing through a fixed order of statuses.
 * A second test checks that a missing source throws before anything is written. Each test works
 * under a fresh GUID-named temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using Zalriren;

namespace FolderBackup.Tests
{
    public class xDirectoryTests
    {
        [Fact]
        public void BackupCopiesIntoTheRegimesFolderAndZipsItUnderThePassword()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string source = Path.Combine(root, "source"), backupFolder = Path.Combine(root, "backup");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "sub", "file.txt"), "content");
            // Each regime names its folder from today's date. On the 5th, DayOfMonth gives "5".
            // Infinite gives a name like "yyyy-MM-dd". StartsWith lets the folder name carry more
            // after that prefix.
            var expected = new Dictionary<Enumerators.BackupRegime, string>
            {
                { Enumerators.BackupRegime.DayOfMonth, DateTime.Now.Day.ToString() },
                { Enumerators.BackupRegime.DayOfWeek, DateTime.Now.DayOfWeek.ToString() },
                { Enumerators.BackupRegime.Infinite, DateTime.Now.ToString("yyyy-MM-dd") },
            };

            foreach (var regime in expected)
            {
                // A fresh instance per regime means stages holds only this run's events.
                var backup = new xDirectory();
                var stages = new List<xDirectoryStatus>();
                // The handler reads backup.Status, not the event args, so it records the status at
                // each raise.
                backup.StatusChanged += (sender, e) => stages.Add(backup.Status);
                backup.Backup(source, backupFolder, regime.Key, "secret");

                Assert.Equal(new[] { xDirectoryStatus.Started, xDirectoryStatus.Indexing, xDirectoryStatus.CopyingFolders,
                    xDirectoryStatus.CopyingFiles, xDirectoryStatus.ZippingFiles, xDirectoryStatus.Finished }, stages.ToArray());
                Assert.StartsWith(regime.Value, Path.GetFileName(backup.Target));
                Assert.Equal(backupFolder, Path.GetDirectoryName(backup.Target));
                Assert.Equal("content", File.ReadAllText(Path.Combine(backup.Target, "sub", "file.txt")));
                // The zip is expected at the copied folder's path plus ".zip", beside the folder.
                using (ZipFile zip = new ZipFile(backup.Target + ".zip"))
                {
                    ZipEntry entry = zip.GetEntry("sub/file.txt");
                    // Reading the entry before a password is set must throw, which shows the entry
                    // is encrypted.
                    Assert.Throws<ZipException>(() => zip.GetInputStream(entry));
                    zip.Password = "secret";
                    using (StreamReader reader = new StreamReader(zip.GetInputStream(entry)))
                    {
                        Assert.Equal("content", reader.ReadToEnd());
                    }
                }
            }
        }

        [Fact]
        public void BackupOfAMissingSourceFolderFailsBeforeWritingAnything()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var backup = new xDirectory();

            var error = Assert.Throws<DirectoryNotFoundException>(() =>
                backup.Backup(Path.Combine(root, "missing"), root, Enumerators.BackupRegime.DayOfWeek, "secret"));
            Assert.Contains(Path.Combine(root, "missing"), error.Message);
            // root itself was never created, which shows the check fails before any folder is
            // made.
            Assert.False(Directory.Exists(root));
            // After the failure the status is expected to be Stopped.
            Assert.Equal(xDirectoryStatus.Stopped, backup.Status);
        }
    }
}
