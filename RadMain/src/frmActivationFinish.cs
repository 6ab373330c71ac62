using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Last page of the activation wizard: the read-only summary of what will be saved.
    /// </summary>
    public partial class frmActivationFinish : Form
    {
        public frmActivationFinish(string summary)
        {
            InitializeComponent();
            BackColor = DordeRa.MedicalVars.formBackColor;
            txtSummary.Text = summary.Replace("\n", "\r\n");
        }
    }
}
