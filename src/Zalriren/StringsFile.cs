namespace Zalriren
{
    using System;
    using System.IO;
    using Infralution.Licensing;

    /// <summary>
    /// Strings the program shares: where its settings and licence lie, and what the licence check is handed.
    /// </summary>
    internal static class StringsFile
    {
        internal static string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FolderBackup");
        internal const string settingsFileName = "Settings.xml";
        internal const string lookAndFeelFileName = "LookAndFeel.xml";

        /// <summary>The key the remembered password is kept encrypted under.</summary>
        internal const string PasswordKey = "FolderBackup LastPassword";

        internal static readonly string _licenseFile = Path.Combine(settingsFolder, "FolderBackup.lic");
        internal const string LicenseString = "FolderBackup";
        internal const string EvaluationCode = "FolderBackup Evaluation";
        internal static readonly AuthenticatedLicenseProvider Provider = new AuthenticatedLicenseProvider();
        internal static AuthenticatedLicense _license;
    }
}
