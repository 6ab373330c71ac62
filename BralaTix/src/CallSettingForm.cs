using System;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// تنظیمات نمایش تماس ها (Caller ID)
    /// </summary>
    public partial class CallSettingForm : ParizForm
    {
        /// <summary>
        /// Shows the caller ID options stored in the user settings.
        /// </summary>
        public CallSettingForm()
        {
            InitializeComponent();
            chkPlaySound.Checked = Properties.Settings.Default.CallerID_PlaySound;
            chkBalloonTip.Checked = Properties.Settings.Default.CallerID_ShowBalloonTip;
            chkNewCallForm.Checked = Properties.Settings.Default.CallerID_ShowNewCallForm;
            chkAlwaysOnTop.Checked = Properties.Settings.Default.CallerID_AlwaysOnTop;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.CallerID_PlaySound = chkPlaySound.Checked;
                Properties.Settings.Default.CallerID_ShowBalloonTip = chkBalloonTip.Checked;
                Properties.Settings.Default.CallerID_ShowNewCallForm = chkNewCallForm.Checked;
                Properties.Settings.Default.CallerID_AlwaysOnTop = chkAlwaysOnTop.Checked;
                // Writes all four values together. DialogResult is set only after Save succeeds,
                // so a failure keeps the dialog open and shows an error.
                Properties.Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ParizMessage.ShowErrorMessage(ex, 10062);
            }
        }
    }
}
