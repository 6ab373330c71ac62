using System.Windows.Forms;

namespace DordeRa
{
    partial class frmBackupSetting
    {
        private Label lblBackupPath;
        private TextBox txtBackupPath;
        private Button btnBrowse, btnSave, btnCancel;
        private CheckBox chkBackupWithExit, chkF12;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblBackupPath = DesignerLayout.Place(new Label(), "lblBackupPath", 330, 20, 90, "مسیر پشتیبان:");
            txtBackupPath = DesignerLayout.Place(new TextBox(), "txtBackupPath", 60, 17, 260, "");
            btnBrowse = DesignerLayout.Place(new Button(), "btnBrowse", 15, 14, 40, "...");
            chkBackupWithExit = DesignerLayout.Place(new CheckBox(), "chkBackupWithExit", 60, 50, 360, "تهیه پشتیبان هنگام خروج از برنامه");
            chkF12 = DesignerLayout.Place(new CheckBox(), "chkF12", 60, 78, 360, "تهیه پشتیبان با کلید F12 در فرم نسخه");
            btnSave = DesignerLayout.Place(new Button(), "btnSave", 220, 115, 90, "ذخیره");
            btnCancel = DesignerLayout.Place(new Button(), "btnCancel", 120, 115, 90, "انصراف");
            txtBackupPath.ReadOnly = true;
            btnBrowse.Click += btnBrowse_Click;
            btnSave.Click += btnSave_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Click += (s, e) => Close();
            CancelButton = btnCancel;
            DesignerLayout.Finish(this, "frmBackupSetting", "تنظیمات پشتیبان بانک اطلاعاتی", 430, 155,
                lblBackupPath, txtBackupPath, btnBrowse, chkBackupWithExit, chkF12, btnSave, btnCancel);
            ResumeLayout(false);
        }
    }
}
