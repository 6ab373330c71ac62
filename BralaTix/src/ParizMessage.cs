using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// Persian (right-to-left) message boxes used by every part of the suite.
    /// </summary>
    public static class ParizMessage
    {
        /// <summary>
        /// For unattended runs (tests): when set, it answers every message (text, caption) and no window opens.
        /// </summary>
        public static Func<string, string, DialogResult> Answer;

        /// <summary>
        /// The error string becomes the window caption, and only the OK button is shown.
        /// </summary>
        public static void ShowOkMessage(string text, ParizMessageIcon icon = ParizMessageIcon.Error, string error = "")
        {
            Show(text, error, ParizMessageButtons.OK, icon);
        }

        public static DialogResult ShowYesNoMessage(string text, ParizMessageIcon icon, string caption)
        {
            bool dontAskAgain = false;
            return Show(text, caption, icon, true, false, ref dontAskAgain);
        }

        /// <summary>
        /// Shows a "do not ask again" check box; dontAskAgain returns its state.
        /// </summary>
        public static DialogResult ShowYesNoMessage(string text, ParizMessageIcon icon, string caption, ref bool dontAskAgain)
        {
            return Show(text, caption, icon, true, true, ref dontAskAgain);
        }

        public static DialogResult Show(string text, string caption, ParizMessageButtons buttons, ParizMessageIcon icon)
        {
            bool dontAskAgain = false;
            return Show(text, caption, icon, false, false, ref dontAskAgain);
        }

        /// <summary>
        /// پیغام خطای شماره دار؛ همیشه false برمی گرداند
        /// </summary>
        public static bool ShowErrorMessage(int errorCode)
        {
            ShowOkMessage(Error.ErrorMessage(errorCode), ParizMessageIcon.Error, "Error " + errorCode);
            return false;
        }

        public static bool ShowErrorMessage(Exception ex, int errorCode)
        {
            // The exception is saved before the message, so it is logged even when Answer
            // suppresses the window.
            Error.SaveToFile(ex, "Error " + errorCode);
            return ShowErrorMessage(errorCode);
        }

        private static DialogResult Show(string text, string caption, ParizMessageIcon icon, bool yesNo, bool askAgain, ref bool dontAskAgain)
        {
            // With Answer set, no form is created and dontAskAgain keeps the value passed in.
            if (Answer != null)
                return Answer(text, caption);
            using (ParizMessageForm frm = new ParizMessageForm())
            {
                frm.Text = caption;
                frm.lblText.Text = text;
                frm.picIcon.Image = IconImage(icon);
                frm.btnYes.Visible = yesNo;
                frm.btnNo.Visible = yesNo;
                frm.btnOk.Visible = !yesNo;
                frm.chkDontAsk.Visible = askAgain;
                // The check box starts from the caller's value. Its final state is written back
                // whichever button closed the dialog.
                frm.chkDontAsk.Checked = dontAskAgain;
                DialogResult result = frm.ShowDialog();
                dontAskAgain = frm.chkDontAsk.Checked;
                return result;
            }
        }

        /// <summary>
        /// Error and any unlisted value fall back to the error image.
        /// </summary>
        private static Image IconImage(ParizMessageIcon icon)
        {
            switch (icon)
            {
                case ParizMessageIcon.Exit: return Properties.Resources.MessageExit;
                case ParizMessageIcon.Information: return Properties.Resources.MessageInfo;
                case ParizMessageIcon.Question: return Properties.Resources.MessageQs;
                case ParizMessageIcon.Warning: return Properties.Resources.MessageWarning;
                default: return Properties.Resources.MessageError;
            }
        }
    }

    internal partial class ParizMessageForm : Form
    {
        public ParizMessageForm()
        {
            InitializeComponent();
        }
    }
}
