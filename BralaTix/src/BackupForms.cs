using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// خروج از برنامه: با تهیه پشتیبان یا بدون آن
    /// </summary>
    public partial class BackupFormForExit : ParizForm
    {
        /// <summary>
        /// Holds backup settings read from tbl_Backup_Settings and runs automatic and exit-time
        /// backups.
        /// </summary>
        private BrireriaBackup Backup;

        public BackupFormForExit(BrireriaBackup backup)
        {
            InitializeComponent();
            Backup = backup;
            // Restores the choice made at the previous exit, as stored by
            // Save_CreateBackup_RadioButton.
            rbBackup.Checked = backup.Get_CreateBackup_RadioButton();
            rbExit.Checked = !rbBackup.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own, so the dialog closes only after the
            // choice is stored and the exit mode is set.
            Backup.Save_CreateBackup_RadioButton(rbBackup.Checked);
            // Leaving the backup option unchecked still runs the automatic check on exit, which
            // backs up only when the interval has passed.
            Backup.SetBackupResult(rbBackup.Checked ? BackupModeForExit.BackupWithExit : BackupModeForExit.CheckForAutoBackup);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// تنظیمات پشتیبان گیری خودکار (جدول tbl_Backup_Settings)
    /// </summary>
    public partial class BackupSettingForm : ParizForm
    {
        private BrireriaBackup Backup;

        public BackupSettingForm(BrireriaBackup backup)
        {
            InitializeComponent();
            Backup = backup;
            try
            {
                using (SqlConnection conn = new SqlConnection(backup.GetConnectionString()))
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 PathList, MaxHourForBackup, Compress FROM tbl_Backup_Settings", conn))
                {
                    conn.Open();
                    using (SqlDataReader r = cmd.ExecuteReader())
                        if (r.Read())
                        {
                            // Null columns fall back to empty text, zero hours and no compression.
                            // numMaxHour accepts 0 to 1000, so a stored value outside that range
                            // throws here and is shown as error 10064.
                            txtPathList.Text = r["PathList"] == DBNull.Value ? "" : r["PathList"].ToString().Trim();
                            numMaxHour.Value = r["MaxHourForBackup"] == DBNull.Value ? 0 : Convert.ToInt32(r["MaxHourForBackup"]);
                            chkCompress.Checked = r["Compress"] != DBNull.Value && Convert.ToBoolean(r["Compress"]);
                        }
                }
            }
            catch (Exception ex) { ParizMessage.ShowErrorMessage(ex, 10064); }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Paths are kept in one space-separated string, so a path containing a space
                    // would be split into pieces when read back.
                    if (dlg.SelectedPath.Contains(" "))
                        ParizMessage.ShowOkMessage("مسیر انتخاب شده معتبر نیست، مجددا مسیر پشتیبان را انتخاب نمایید!", ParizMessageIcon.Error, "خطا");
                    else
                        txtPathList.Text = (txtPathList.Text.Trim() + " " + dlg.SelectedPath).Trim();
                }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The table is written first, and the in-memory settings in BrireriaBackup change
                // only if the update did not throw. The UPDATE has no WHERE, so it writes every
                // row of the one-row settings table.
                using (SqlConnection conn = new SqlConnection(Backup.GetConnectionString()))
                using (SqlCommand cmd = new SqlCommand("UPDATE tbl_Backup_Settings SET PathList = @PathList, MaxHourForBackup = @MaxHour, Compress = @Compress", conn))
                {
                    cmd.Parameters.AddWithValue("@PathList", txtPathList.Text.Trim());
                    cmd.Parameters.AddWithValue("@MaxHour", (int)numMaxHour.Value);
                    cmd.Parameters.AddWithValue("@Compress", chkCompress.Checked);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                Backup.SavePathListToParent(txtPathList.Text);
                Backup.SaveMaxHourToParent((int)numMaxHour.Value);
                Backup.SaveCompressSettingToParent(chkCompress.Checked);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { ParizMessage.ShowErrorMessage(ex, 10065); }
        }
    }
}
