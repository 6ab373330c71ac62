/*
 * Windows Form that only loads its designer-built layout, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace ObraLix.SalamatLimit
{
    public partial class frmSalamatLimitControl : Form
    {
        public frmSalamatLimitControl()
        {
            InitializeComponent();
        }
    }
}
