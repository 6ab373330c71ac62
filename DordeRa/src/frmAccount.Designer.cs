using System.Windows.Forms;

namespace DordeRa
{
    partial class frmAccount
    {
        private Label lblAccount;
        private Button btnClose;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblAccount = DesignerLayout.Place(new Label(), "lblAccount", 20, 20, 360, "شماره حساب: ACCOUNT_NUMBER_PLACEHOLDER");
            lblAccount.Height = 60;
            btnClose = DesignerLayout.Place(new Button(), "btnClose", 155, 90, 90, "بستن");
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;
            DesignerLayout.Finish(this, "frmAccount", "شماره حساب", 400, 130, lblAccount, btnClose);
            ResumeLayout(false);
        }
    }
}
