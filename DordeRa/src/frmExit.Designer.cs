using System.Windows.Forms;

namespace DordeRa
{
    partial class frmExit
    {
        private Label lblMessage;
        private Button btnYes, btnNo;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblMessage = DesignerLayout.Place(new Label(), "lblMessage", 20, 20, 260, "آیا از برنامه خارج می شوید؟");
            btnYes = DesignerLayout.Place(new Button(), "btnYes", 155, 60, 75, "بله");
            btnNo = DesignerLayout.Place(new Button(), "btnNo", 70, 60, 75, "خیر");
            btnYes.Click += btnYes_Click;
            btnNo.Click += btnNo_Click;
            AcceptButton = btnYes;
            CancelButton = btnNo;
            DesignerLayout.Finish(this, "frmExit", "خروج", 300, 100, lblMessage, btnYes, btnNo);
            ResumeLayout(false);
        }
    }
}
