using System.Threading;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// Wait dialog: starts the worker thread when it opens; the worker ends it by hiding it
    /// (ThreadFunction.SetControlVisible(Application.OpenForms["frmWait"], ..., false)).
    /// </summary>
    public partial class frmWait : Form
    {
        private Thread workThread;
        private object workParameter;
        private bool hasParameter;

        public frmWait(Thread t)
        {
            InitializeComponent();
            workThread = t;
        }

        public frmWait(Thread t, object param) : this(t)
        {
            workParameter = param;
            hasParameter = true;
        }

        private void frmWait_Load(object sender, System.EventArgs e)
        {
            if (hasParameter)
                workThread.Start(workParameter);
            else
                workThread.Start();
        }
    }
}
