using System.Drawing;
using System.Windows.Forms;

namespace DordeRa.Activation
{
    partial class frmActivation
    {
        private Label lblSoftware, lblInsurer, lblCode, lblName, lblMobile, lblActivationCode;
        private ComboBox cmbSoftware, cmbInsurer;
        private RadioButton rbClinic, rbOffice;
        private TextBox txtCode, txtName, txtMobile, txtActivationCode;
        private Button btnSms, btnActivate, btnTrial, btnCancel;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblSoftware = DesignerLayout.Place(new Label(), "lblSoftware", 300, 15, 110, "نرم افزار:");
            cmbSoftware = DesignerLayout.Place(new ComboBox(), "cmbSoftware", 20, 12, 270, "");
            rbClinic = DesignerLayout.Place(new RadioButton(), "rbClinic", 190, 42, 100, "درمانگاه");
            rbOffice = DesignerLayout.Place(new RadioButton(), "rbOffice", 80, 42, 100, "مطب");
            lblInsurer = DesignerLayout.Place(new Label(), "lblInsurer", 300, 75, 110, "بیمه:");
            cmbInsurer = DesignerLayout.Place(new ComboBox(), "cmbInsurer", 20, 72, 270, "");
            lblCode = DesignerLayout.Place(new Label(), "lblCode", 300, 105, 110, "کد:");
            txtCode = DesignerLayout.Place(new TextBox(), "txtCode", 20, 102, 270, "");
            lblName = DesignerLayout.Place(new Label(), "lblName", 300, 135, 110, "نام مرکز یا پزشک:");
            txtName = DesignerLayout.Place(new TextBox(), "txtName", 20, 132, 270, "");
            lblMobile = DesignerLayout.Place(new Label(), "lblMobile", 300, 165, 110, "شماره موبایل:");
            txtMobile = DesignerLayout.Place(new TextBox(), "txtMobile", 130, 162, 160, "");
            btnSms = DesignerLayout.Place(new Button(), "btnSms", 20, 159, 100, "ارسال رمز");
            lblActivationCode = DesignerLayout.Place(new Label(), "lblActivationCode", 300, 200, 110, "کد فعالسازی:");
            txtActivationCode = DesignerLayout.Place(new TextBox(), "txtActivationCode", 20, 197, 270, "");
            btnActivate = DesignerLayout.Place(new Button(), "btnActivate", 290, 240, 100, "فعالسازی");
            btnTrial = DesignerLayout.Place(new Button(), "btnTrial", 180, 240, 100, "نسخه آزمایشی");
            btnCancel = DesignerLayout.Place(new Button(), "btnCancel", 70, 240, 100, "انصراف");
            cmbSoftware.DropDownStyle = cmbInsurer.DropDownStyle = ComboBoxStyle.DropDownList;
            rbOffice.Checked = true;
            rbClinic.CheckedChanged += rbClinic_CheckedChanged;
            btnSms.Click += btnSms_Click;
            btnActivate.Click += btnActivate_Click;
            btnTrial.Click += btnTrial_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 285);
            Controls.AddRange(new Control[] { lblSoftware, cmbSoftware, rbClinic, rbOffice, lblInsurer, cmbInsurer, lblCode, txtCode, lblName, txtName,
                lblMobile, txtMobile, btnSms, lblActivationCode, txtActivationCode, btnActivate, btnTrial, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "frmActivation";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "فعال سازی";
            ResumeLayout(false);
        }
    }
}
