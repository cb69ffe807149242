/*
 * Starts the application only after a licensing gate passes. It first loads an installed license,
 * and if that license's ProductInfo carries a date earlier than today, the process exits. While no
 * license is present, it shows an evaluation dialog in a loop. The user can exit, keep evaluating
 * within the allowed days, or install a license, and a non-null license from the install dialog
 * ends the loop. Only then are visual styles and DevExpress form skins enabled and FormMain run.
 */
namespace FolderBackup
{
    using System;
    using System.Windows.Forms;
    using Zalriren;
    using Infralution.Licensing;

    /// <summary>
    /// Class with program entry point.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Parsing state for ProductInfo. keyInfo holds its '-'-separated parts, and productInfo
        /// holds the ':'-separated parts of the chosen one.
        /// </summary>
        private static string[] productInfo = null;
        private static string[] keyInfo = null;
        /// <summary>
        /// Index of the dash part that carries the date. It starts at the second part and drops to
        /// 0 when ProductInfo has no dash.
        /// </summary>
        private static int keyIndex = 1;
        private static DateTime extensionDate = DateTime.MinValue;

        /// <summary>
        /// Program entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Suplemental Licence Key Part
            StringsFile._license = StringsFile.Provider.GetLicense(StringsFile.LicenseString,StringsFile._licenseFile,true);
            // Example: ProductInfo "Pro-Ext:D", where D is date text with no dashes, splits into
            // ["Pro", "Ext:D"]. keyIndex stays 1, productInfo becomes ["Ext", "D"], and D is
            // parsed from index 1.
            if(StringsFile._license != null && StringsFile._license.ProductInfo != null && (keyInfo = StringsFile._license.ProductInfo.Split('-')) != null 
                && keyInfo.Length > 0)
            {
                if (keyInfo.Length == 1)
                {
                    keyIndex = 0;
                }

                if (!string.IsNullOrEmpty(keyInfo[keyIndex]) && (productInfo = keyInfo[keyIndex].Split(':')) != null && productInfo.Length > 0)
                {
                    if (productInfo.Length == 1)
                    {
                        // On failure TryParse sets extensionDate to DateTime.MinValue, which the
                        // check below treats as no expiry date.
                        DateTime.TryParse(productInfo[0],out extensionDate);
                    }
                    else // Length should be 2, but whatever..
                    {
                        DateTime.TryParse(productInfo[1], out extensionDate);
                    }

                    // The comparison is against today's date at midnight, so a date equal to today
                    // still runs and only earlier dates expire.
                    if (extensionDate != DateTime.MinValue && extensionDate < DateTime.Now.Date)
                    {
                        MessageBox.Show("Sorry Your Extended Trial Has Now Expired", "Extended Trial Expired");
                        System.Environment.Exit(1);
                        Application.ExitThread();
                    }
                }
            }

            // This loop is skipped when a license loaded above. If the install dialog returns
            // null, the evaluation dialog is shown again.
            while (StringsFile._license == null)
            {
                using (EvaluationMonitor monitor = new RegistryEvaluationMonitor(StringsFile.EvaluationCode))
                using (EvaluationDialog evaluationDialog = new EvaluationDialog(monitor, Application.ProductName))
                {
                    // The same 45 is the limit checked against DaysInUse below. Day 45 of use
                    // still starts the application, and day 46 exits.
                    evaluationDialog.ExtendedTrialDays = 45;
                    EvaluationDialogResult result = evaluationDialog.ShowDialog();

                    if (result == EvaluationDialogResult.Exit)
                    {
                        System.Environment.Exit(1);
                        Application.ExitThread();
                    }
                    else if (result == EvaluationDialogResult.Evaluate)
                    {
                        if (monitor.DaysInUse > evaluationDialog.ExtendedTrialDays)
                        {
                            MessageBox.Show("Sorry Your Trial Has Now Expired", "Trial Expired");   
                            System.Environment.Exit(1);
                            Application.ExitThread();
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (result == EvaluationDialogResult.Install)
                    {
                        using (AuthenticatedLicenseInstallForm licDlg = new AuthenticatedLicenseInstallForm())
                        {
                            StringsFile._license = licDlg.ShowDialog(StringsFile._licenseFile, null);
                        }
                    }
                }
            }

            // Styles and skins are enabled after the license gate and before FormMain is created,
            // so the main form picks them up.
            Application.EnableVisualStyles();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            Application.Run(new FormMain());
        }
    }
}
