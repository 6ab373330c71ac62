using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// تمدید آنلاین اعتبار پشتیبانی: پیغام پیش پرداخت و صفحه پرداخت اینترنتی
    /// </summary>
    public static class OnlineCharge
    {
        /// <summary>
        /// automatic: opened by the account checker; then a form already open is not opened twice.
        /// </summary>
        public static void ShowPrePaymentForm(string customerCode, bool automatic, int remindDays)
        {
            // When opened by hand, the dialog always shows. The automatic check skips it while a
            // form named PrePaymentForm is already open.
            if (automatic && Application.OpenForms["PrePaymentForm"] != null)
                return;
            using (PrePaymentForm f = new PrePaymentForm(customerCode, remindDays))
                f.ShowDialog();
        }

        public static void ShowPaymentWebPage(string customerID)
        {
            try
            {
                // The customer ID is escaped so it stays a single query value. Failures are logged
                // and shown to the user, never thrown.
                Process.Start(HostConfig.Domain1 + "Software/payment.php?p1=" + Uri.EscapeDataString(customerID));
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "ShowPaymentWebPage");
                ParizMessage.ShowOkMessage("خطا در باز کردن صفحه پرداخت!", ParizMessageIcon.Error, "تمدید آنلاین");
            }
        }
    }

    internal partial class PrePaymentForm : ParizForm
    {
        private string CustomerCode;

        public PrePaymentForm(string customerCode, int remindDays)
        {
            InitializeComponent();
            CustomerCode = customerCode;
            // Zero or negative days show the expired text instead of a count.
            lblText.Text = remindDays > 0
                ? string.Format("اعتبار پشتیبانی نرم افزار شما {0} روز دیگر به پایان می رسد، برای تمدید آنلاین اقدام نمایید.", remindDays)
                : "اعتبار پشتیبانی نرم افزار شما به پایان رسیده است، برای تمدید آنلاین اقدام نمایید.";
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            OnlineCharge.ShowPaymentWebPage(CustomerCode);
            // Closes whether or not the browser could be opened.
            Close();
        }
    }
}
