// Stand-in for Infralution.Licensing, a licensing library that no registry serves. The licence
// check stays in force: no licence is ever valid here, and the trial days are counted for real.
namespace Infralution.Licensing
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public class AuthenticatedLicense
    {
        public string ProductInfo { get; set; }
    }

    public class AuthenticatedLicenseProvider
    {
        /// <summary>Always refuses: this stand-in knows no valid licence.</summary>
        public AuthenticatedLicense GetLicense(string licenseParameters, string licenseFile, bool validateSignature)
        {
            // All three arguments are ignored here; Infralution's provider reads the named licence
            // file and checks it against the parameters.
            return null;
        }
    }

    /// <summary>Lets the user type a licence key, and refuses it.</summary>
    public class AuthenticatedLicenseInstallForm : Form
    {
        public AuthenticatedLicense ShowDialog(string licenseFile, AuthenticatedLicense license)
        {
            Text = "Install Licence";
            Height = 120;
            Button install = new Button { Text = "Install", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new TextBox { Dock = DockStyle.Top });
            Controls.Add(new Label { Text = "Licence key:", Dock = DockStyle.Top });
            Controls.Add(install);
            AcceptButton = install;
            if (ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("The licence key is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }
    }

    public abstract class EvaluationMonitor : IDisposable
    {
        public int DaysInUse { get; protected set; }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>Keeps the first day of use in the current user's registry under the evaluation code.</summary>
    public class RegistryEvaluationMonitor : EvaluationMonitor
    {
        public RegistryEvaluationMonitor(string evaluationCode)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + evaluationCode))
            {
                if (key.GetValue("FirstUse") == null)
                {
                    key.SetValue("FirstUse", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                DateTime firstUse = DateTime.ParseExact((string)key.GetValue("FirstUse"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                DaysInUse = (DateTime.Today - firstUse).Days + 1;
            }
        }
    }

    public enum EvaluationDialogResult
    {
        Evaluate,
        Install,
        Exit
    }

    public class EvaluationDialog : Form
    {
        private readonly EvaluationMonitor monitor;
        private readonly string productName;

        public EvaluationDialog(EvaluationMonitor monitor, string productName)
        {
            this.monitor = monitor;
            this.productName = productName;
        }

        public int ExtendedTrialDays { get; set; }

        public new EvaluationDialogResult ShowDialog()
        {
            Text = productName + " Evaluation";
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button evaluate = new Button { Text = "Evaluate", DialogResult = DialogResult.OK };
            buttons.Controls.Add(new Button { Text = "Exit", DialogResult = DialogResult.Cancel });
            buttons.Controls.Add(new Button { Text = "Install", DialogResult = DialogResult.Yes });
            buttons.Controls.Add(evaluate);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = string.Format("{0}\n\nTrial days used: {1}\nTrial days left: {2}",
                    productName, monitor.DaysInUse, Math.Max(0, ExtendedTrialDays - monitor.DaysInUse))
            });
            Controls.Add(buttons);
            AcceptButton = evaluate;
            ActiveControl = evaluate;
            switch (base.ShowDialog())
            {
                case DialogResult.OK:
                    return EvaluationDialogResult.Evaluate;
                case DialogResult.Yes:
                    return EvaluationDialogResult.Install;
                default:
                    return EvaluationDialogResult.Exit;
            }
        }
    }
}
