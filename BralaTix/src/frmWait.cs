using System.Threading;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// Wait dialog: starts the worker thread once it is shown; the worker ends it by hiding it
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

        // Shown, not Load: under Mono a form's Load runs before its handle records the UI thread, so
        // InvokeRequired stays false there (and in the calling form's Load, where ShowDialog is called).
        private void frmWait_Shown(object sender, System.EventArgs e)
        {
            if (hasParameter)
                workThread.Start(workParameter);
            else
                workThread.Start();
        }

        // The worker hides the dialog through ThreadFunction with the caller's form, whose Invoke runs
        // on the worker itself under Mono (see above), so hiding is moved to the UI thread here. A
        // DialogResult ends the modal loop as a close does: Mono re-enables the other forms only then.
        protected override void SetVisibleCore(bool value)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<bool>(SetVisibleCore), value);
                return;
            }
            if (!value && Modal)
                DialogResult = DialogResult.OK;
            base.SetVisibleCore(value);
        }
    }
}
