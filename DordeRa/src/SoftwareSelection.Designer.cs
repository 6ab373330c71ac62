using System.Drawing;
using System.Windows.Forms;

namespace DordeRa
{
    partial class SoftwareSelection
    {
        private Label lblSoftware;
        private ComboBox cmbSoftware;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblSoftware = new Label();
            cmbSoftware = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblSoftware.Location = new Point(230, 20);
            lblSoftware.Size = new Size(100, 20);
            lblSoftware.Text = "نرم افزار:";
            cmbSoftware.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSoftware.Location = new Point(20, 18);
            cmbSoftware.Name = "cmbSoftware";
            cmbSoftware.Size = new Size(200, 21);
            btnOK.Location = new Point(170, 60);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "تایید";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(85, 60);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "انصراف";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(340, 100);
            Controls.AddRange(new Control[] { lblSoftware, cmbSoftware, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "SoftwareSelection";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "انتخاب نرم افزار";
            ResumeLayout(false);
        }
    }
}
