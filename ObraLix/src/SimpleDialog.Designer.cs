using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix
{
    partial class SimpleDialog
    {
        protected Panel pnlFields, pnlDown;
        protected ParizButton btnOk, btnCancel;

        private void InitializeComponent()
        {
            pnlFields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnOk = new ParizButton { TextAdv = "تایید", ButtonMode = ParizButton.Mode.Confirm, Location = new Point(10, 7), Size = new Size(100, 30) };
            btnCancel = new ParizButton { TextAdv = "انصراف", ButtonMode = ParizButton.Mode.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(120, 7), Size = new Size(100, 30) };
            btnOk.Click += btnOk_Click;
            pnlDown.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.Add(pnlFields);
            Controls.Add(pnlDown);
            CancelButton = btnCancel;
            ClientSize = new Size(580, 360);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }
    }
}
