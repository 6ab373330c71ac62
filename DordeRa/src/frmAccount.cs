using System.Windows.Forms;

namespace DordeRa
{
    /// <summary>
    /// The maker's bank account numbers, opened from the about box. The numbers are not in the code.
    /// </summary>
    public partial class frmAccount : Form
    {
        public frmAccount()
        {
            InitializeComponent();
        }
    }
}
