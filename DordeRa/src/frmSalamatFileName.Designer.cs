using System.Windows.Forms;

namespace DordeRa
{
    partial class frmSalamatFileName
    {
        private Label lblFile, lblNewName;
        private TextBox txtFile, txtNewName;
        private Button btnBrowse, btnRename, btnCancel;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblFile = DesignerLayout.Place(new Label(), "lblFile", 330, 20, 90, "فایل خروجی:");
            txtFile = DesignerLayout.Place(new TextBox(), "txtFile", 60, 17, 260, "");
            btnBrowse = DesignerLayout.Place(new Button(), "btnBrowse", 15, 14, 40, "...");
            lblNewName = DesignerLayout.Place(new Label(), "lblNewName", 330, 52, 90, "نام جدید:");
            txtNewName = DesignerLayout.Place(new TextBox(), "txtNewName", 60, 49, 260, "");
            btnRename = DesignerLayout.Place(new Button(), "btnRename", 220, 90, 90, "تغییر نام");
            btnCancel = DesignerLayout.Place(new Button(), "btnCancel", 120, 90, 90, "انصراف");
            txtFile.ReadOnly = true;
            btnBrowse.Click += btnBrowse_Click;
            btnRename.Click += btnRename_Click;
            btnCancel.Click += (s, e) => Close();
            CancelButton = btnCancel;
            DesignerLayout.Finish(this, "frmSalamatFileName", "تغییر نام فایل خروجی بیمه سلامت", 430, 130,
                lblFile, txtFile, btnBrowse, lblNewName, txtNewName, btnRename, btnCancel);
            ResumeLayout(false);
        }
    }
}
