/*
 * Opens the contact window as a single instance. If a ContactSendForm or a ContactForm is already
 * open, it is restored from minimized and activated instead of creating another. Otherwise a new
 * ContactForm is created and shown.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace BralaTix
{
    public static class Contact
    {
        public static void ShowForm(string senderName, string mailBox,
             string mainFileName,string mdiParent)
        {
            // ContactSendForm is searched first, so it wins when both kinds are open.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ContactSendForm))
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                    {
                        frm.WindowState = FormWindowState.Normal;
                    }
                    frm.Activate();
                    return;
                }
            }
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ContactForm))
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                    {
                        frm.WindowState = FormWindowState.Normal;
                    }
                    frm.Activate();
                    return;
                }
            }
            ContactForm frmContact = new ContactForm(
                senderName, mailBox, mainFileName,mdiParent);

            // An empty mdiParent shows the form on its own. Otherwise the form becomes an MDI
            // child of the open form whose Name matches mdiParent.
            if (mdiParent != "")
            {
                frmContact.MdiParent = Application.OpenForms[mdiParent];
            }
            frmContact.Show();
        }
    }
}
