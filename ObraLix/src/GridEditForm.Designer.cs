using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix
{
    partial class GridEditForm
    {
        protected DataGridView grid;
        protected ParizButton btnSave, btnClose;
        protected Panel pnlDown;

        private void InitializeComponent()
        {
            grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnSave = new ParizButton { TextAdv = "ذخیره", ButtonMode = ParizButton.Mode.Save, Location = new Point(10, 7), Size = new Size(100, 30) };
            btnClose = new ParizButton { TextAdv = "بازگشت", ButtonMode = ParizButton.Mode.Close, Location = new Point(120, 7), Size = new Size(100, 30) };
            btnSave.Click += btnSave_Click;
            btnClose.Click += btnClose_Click;
            pnlDown.Controls.AddRange(new Control[] { btnSave, btnClose });
            Controls.Add(grid);
            Controls.Add(pnlDown);
            ClientSize = new Size(640, 420);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
