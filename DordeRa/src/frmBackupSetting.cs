using System;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Edits the backup settings: the backup folder, backup on exit and backup by F12 in the prescription forms.
    /// </summary>
    public partial class frmBackupSetting : Form
    {
        public frmBackupSetting()
        {
            InitializeComponent();
            txtBackupPath.Text = MedicalSettings.BackupPath;
            chkBackupWithExit.Checked = MedicalSettings.CreateBackupWithExit;
            chkF12.Checked = MedicalSettings.BackupByPressF12Key;
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            var fd = new FolderBrowserDialog();
            fd.ShowNewFolderButton = true;
            // Browsing starts from the current path.
            fd.SelectedPath = txtBackupPath.Text;
            if (fd.ShowDialog() == DialogResult.OK)
                txtBackupPath.Text = fd.SelectedPath;
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // An empty path is accepted and saved as empty. A non-empty path must exist at the
            // moment of saving.
            if (txtBackupPath.Text != "" && !System.IO.Directory.Exists(txtBackupPath.Text))
            {
                ParizMessage.ShowOkMessage("مسیر پشتیبان وجود ندارد!", ParizMessageIcon.Warning, "تنظیمات پشتیبان");
                return;
            }
            // The settings are written only after the path check passes.
            MedicalSettings.BackupPath = txtBackupPath.Text;
            MedicalSettings.CreateBackupWithExit = chkBackupWithExit.Checked;
            MedicalSettings.BackupByPressF12Key = chkF12.Checked;
            // DialogResult is not set, so a ShowDialog caller sees the same result as on cancel.
            Close();
        }
    }
}
