namespace System.IO
{
    using ICSharpCode.SharpZipLib.Zip;
    using Zalriren;

    /// <summary>
    /// Runs one backup of a source folder into the folder under the backup folder that the regime
    /// names, and zips that folder beside it, telling its status at each stage.
    /// </summary>
    public class xDirectory
    {
        private xDirectoryStatus status;

        /// <summary>
        /// Raised each time Status changes.
        /// </summary>
        public event EventHandler StatusChanged;

        public xDirectoryStatus Status
        {
            get { return status; }
            private set
            {
                status = value;
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The folder the run copies into; its zip lies beside it, with the same name and .zip.
        /// </summary>
        public string Target { get; private set; }

        /// <param name="password">Protects the zip; none when empty.</param>
        public void Backup(string sourceFolder, string backupFolder, Enumerators.BackupRegime regime, string password)
        {
            if (!Directory.Exists(sourceFolder))
            {
                throw new DirectoryNotFoundException(string.Format("The source folder {0} does not exist.", sourceFolder));
            }
            Status = xDirectoryStatus.Started;
            DateTime now = DateTime.Now;
            switch (regime)
            {
                case Enumerators.BackupRegime.DayOfMonth:
                    Target = Path.Combine(backupFolder, now.Day.ToString());
                    break;
                case Enumerators.BackupRegime.DayOfWeek:
                    Target = Path.Combine(backupFolder, now.DayOfWeek.ToString());
                    break;
                default:
                    Target = Path.Combine(backupFolder, now.ToString("yyyy-MM-dd HH-mm-ss"));
                    break;
            }

            Status = xDirectoryStatus.Indexing;
            string source = Path.GetFullPath(sourceFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string[] folders = Directory.GetDirectories(source, "*", SearchOption.AllDirectories);
            string[] files = Directory.GetFiles(source, "*", SearchOption.AllDirectories);

            Status = xDirectoryStatus.CopyingFolders;
            Directory.CreateDirectory(Target);
            foreach (string folder in folders)
            {
                Directory.CreateDirectory(Path.Combine(Target, folder.Substring(source.Length + 1)));
            }

            Status = xDirectoryStatus.CopyingFiles;
            foreach (string file in files)
            {
                File.Copy(file, Path.Combine(Target, file.Substring(source.Length + 1)), true);
            }

            Status = xDirectoryStatus.ZippingFiles;
            new FastZip { Password = password }.CreateZip(Target + ".zip", Target, true, null);

            Status = xDirectoryStatus.Finished;
        }
    }
}
