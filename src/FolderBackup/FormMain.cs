namespace FolderBackup
{
    using DevExpress.XtraEditors;

    public partial class FormMain : XtraForm
    {
        public FormMain()
        {
        }
    }
}
