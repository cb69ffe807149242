// Stand-in for the DevExpress WinForms suite, which no registry serves: only the members this
// program calls, on plain Windows Forms. No skin renderer is rebuilt.
namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;

    public class XtraForm : Form
    {
    }

    public class BaseEdit : Control
    {
        public object EditValue { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Plain stand-in: forms keep the Windows Forms look.</summary>
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }
}
