/*
 * A user control whose Resize handler, also wired to numberTextBox3, sets the control's height to
 * that box's height.
 */
using System;
using System.Windows.Forms;

namespace BralaTix
{
    public partial class Plaque : UserControl
    {
        public Plaque()
        {
            InitializeComponent();
        }

        private void Plaque_Resize(object sender, EventArgs e)
        {
            this.Height = numberTextBox3.Height;
        }
    }
}
