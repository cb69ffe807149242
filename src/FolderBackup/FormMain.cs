/*
 * Fills the window from saved settings when it loads and saves the look-and-feel file as it
 * closes. The Backup button first stores the folders, the regime index and the remember choice,
 * then runs one xDirectory.Backup on the UI thread. Each status change of that run is written into
 * lblStatus. The regime travels as a combo index that is cast straight to
 * Enumerators.BackupRegime, so the combo items and the enum must stay in the same order.
 */
namespace FolderBackup
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Zalriren;
    using Zalriren.Settings;

    /// <summary>
    /// Main window: the folders, regime and password of a backup, remembered between starts.
    /// </summary>
    public partial class FormMain : XtraForm
    {
        private const Enumerators.settingGroups Setup = Enumerators.settingGroups.Setup;
        private SettingsHandler settings;

        public FormMain()
        {
            InitializeComponent();
            // Enum.GetNames lists names in order of value, so index i matches the enum value i
            // only while the values run 0, 1, 2 and so on without gaps; btnBackup_Click relies on
            // this when it casts SelectedIndex.
            cboBackupRegime.Items.AddRange(Enum.GetNames(typeof(Enumerators.BackupRegime)));
        }

        private static string LookAndFeelFile
        {
            get { return Path.Combine(StringsFile.settingsFolder, StringsFile.lookAndFeelFileName); }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            LookAndFeelSettings.Load(LookAndFeelFile);
            settings = new SettingsHandler();
            txtSourceFolder.Text = settings.GetStringSetting(Setup, Enumerators.SettingNames.LastSourceFolder);
            txtBackupFolder.Text = settings.GetStringSetting(Setup, Enumerators.SettingNames.LastBackupFolder);
            // 0 is passed as the fallback, so a first start selects the first regime. A stored
            // index outside the items makes the ComboBox throw ArgumentOutOfRangeException.
            cboBackupRegime.SelectedIndex = settings.GetIntSetting(Setup, Enumerators.SettingNames.LastBackupRegime, 0);
            chkRememberPassword.Checked = settings.GetBoolSetting(Setup, Enumerators.SettingNames.RememberPassword);
            if (chkRememberPassword.Checked)
            {
                // Decrypted under the same StringsFile.PasswordKey that btnBackup_Click encrypts
                // with; when the box is unchecked the password field stays empty.
                txtPassword.Text = Cryption.Decrypt(settings.GetStringSetting(Setup, Enumerators.SettingNames.LastPassword), StringsFile.PasswordKey);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            LookAndFeelSettings.Save(LookAndFeelFile);
        }

        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            ChooseFolder(txtSourceFolder);
        }

        private void btnBackupFolder_Click(object sender, EventArgs e)
        {
            ChooseFolder(txtBackupFolder);
        }

        private void ChooseFolder(TextBox folderText)
        {
            // The dialog opens at the current text, and the text changes only on OK, so Cancel
            // keeps what was typed.
            folderBrowserDialog.SelectedPath = folderText.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                folderText.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here; a source that does not exist makes Backup throw
            // DirectoryNotFoundException, which the catch below reports.
            if (string.IsNullOrEmpty(txtSourceFolder.Text) || string.IsNullOrEmpty(txtBackupFolder.Text))
            {
                Utils.MessageBox("Choose a source folder and a backup folder first.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The choices are saved before the backup runs, so they are kept even when the run
            // fails.
            settings.SaveStringSetting(Setup, Enumerators.SettingNames.LastSourceFolder, txtSourceFolder.Text);
            settings.SaveStringSetting(Setup, Enumerators.SettingNames.LastBackupFolder, txtBackupFolder.Text);
            settings.SaveIntSetting(Setup, Enumerators.SettingNames.LastBackupRegime, cboBackupRegime.SelectedIndex);
            settings.SaveBoolSetting(Setup, Enumerators.SettingNames.RememberPassword, chkRememberPassword.Checked);
            // An empty string is stored as null, which clears the remembered password.
            settings.SaveSetting(Setup, Enumerators.SettingNames.LastPassword,
                chkRememberPassword.Checked ? Cryption.Encrypt(txtPassword.Text, StringsFile.PasswordKey) : string.Empty);

            xDirectory backup = new xDirectory();
            // Backup runs on the UI thread and the message loop waits until it returns, so Refresh
            // is needed to paint each stage at once.
            backup.StatusChanged += delegate
            {
                lblStatus.Text = backup.Status.ToString();
                lblStatus.Refresh();
            };
            try
            {
                backup.Backup(txtSourceFolder.Text, txtBackupFolder.Text, (Enumerators.BackupRegime)cboBackupRegime.SelectedIndex, txtPassword.Text);
                // With the DayOfWeek regime this reads, for example, "Finished: D:\Backup\Monday
                // and D:\Backup\Monday.zip".
                lblStatus.Text = string.Format("{0}: {1} and {1}.zip", backup.Status, backup.Target);
            }
            catch (Exception ex)
            {
                // A failure at any stage leaves the message in the label, and anything already
                // copied stays in the target.
                lblStatus.Text = ex.Message;
                Utils.MessageBox(ex.Message, "Backup failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
