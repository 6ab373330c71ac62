using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class ConfigSettingForm
    {
        private Label lblMachine;
        private Label lblInstance;
        private TextBox txtMachine;
        private TextBox txtInstance;
        private ParizButton btnSave;
        private ParizButton btnCancel;

        private void InitializeComponent()
        {
            this.lblMachine = new Label();
            this.lblInstance = new Label();
            this.txtMachine = new TextBox();
            this.txtInstance = new TextBox();
            this.btnSave = new ParizButton();
            this.btnCancel = new ParizButton();
            this.SuspendLayout();
            this.lblMachine.Text = "نام کامپیوتر سرور:";
            this.lblMachine.Location = new Point(12, 15);
            this.lblMachine.Size = new Size(110, 22);
            this.txtMachine.Location = new Point(128, 12);
            this.txtMachine.Size = new Size(150, 22);
            this.lblInstance.Text = "نام Instance:";
            this.lblInstance.Location = new Point(12, 45);
            this.lblInstance.Size = new Size(110, 22);
            this.txtInstance.Location = new Point(128, 42);
            this.txtInstance.Size = new Size(150, 22);
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Location = new Point(150, 80);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(40, 80);
            this.btnCancel.Size = new Size(100, 32);
            this.ClientSize = new Size(290, 124);
            this.Controls.AddRange(new Control[] { this.lblMachine, this.txtMachine, this.lblInstance, this.txtInstance, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "ConfigSettingForm";
            this.Text = "تنظیمات سرور";
            this.ResumeLayout(false);
        }
    }
}
