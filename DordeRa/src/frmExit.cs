using System;
using System.Windows.Forms;

namespace DordeRa
{
    /// <summary>
    /// frmMain cancels every user close and opens this form; leaving ends the process, after the backup the
    /// settings ask for (CreateBackupWithExit, otherwise the automatic backup when the last one is over 3 days old).
    /// </summary>
    public partial class frmExit : Form
    {
        public frmExit()
        {
            InitializeComponent();
        }

        void btnYes_Click(object sender, EventArgs e)
        {
            if (MedicalSettings.CreateBackupWithExit)
                Backup.CreateBackup(false, false);
            else
                Backup.CheckForAutoBackup();
            Environment.Exit(0);
        }

        void btnNo_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
