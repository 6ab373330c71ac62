/*
 * Asks the server for the customer's support dates and maps the answer to a CustomerSupportStatus
 * value. A failed request, an empty result, a local clock far from the server date, an expired
 * support period and any exception each map to their own status. ShowMessage turns a status into a
 * right-to-left warning box.
 */
using System;
using BralaTix;
using System.Windows.Forms;
using System.Windows;
using System.Data;
using System.Globalization;
using SDK = BralaTix;

namespace DordeRa
{
    class CustomerStatus
    {
        /// <summary>
        /// Asks the server for the customer's support end date (column1) and the server date
        /// (column2), both parsed with the invariant culture.
        /// </summary>
        private static CustomerSupportStatus GetSupportStatus(bool checkClientComputeDate = true)
        {
            // Stays null when the request fails; that path returns before the table is read.
            DataTable customerSupportBaseInf = null;
            try
            {
                // Any failed request is reported as NoInternet, whatever its cause.
                if (!MySQL.FillDataTableFromRequest("?p=4&p1=" + MedicalVars.customerID, out customerSupportBaseInf, ""))
                    return CustomerSupportStatus.NoInternet;

                // An empty table means the server has no record for this customer ID.
                if (customerSupportBaseInf.Rows.Count == 0)
                    return CustomerSupportStatus.CustomerNotFound;
                // "as string" yields null for a non-string cell, and DateTime.Parse then throws,
                // which the catch turns into ErrorOccurred.
                DateTime serverDate = DateTime.Parse(customerSupportBaseInf.Rows[0]["column2"] as string, CultureInfo.InvariantCulture);
                // Callers can pass false to judge support only by the server's dates.
                if (checkClientComputeDate)
                {
                    // Rejects a local date more than two days away from the server date, in either
                    // direction.
                    long daygap = Math.Abs((long)DateTime.Today.Subtract(serverDate).TotalDays);
                    // The cast drops the fraction: a local date 2.9 days past a server date with a
                    // time part gives 2 and passes, while 3 days is rejected.
                    if (daygap > 2)
                        return CustomerSupportStatus.ComputerDateIsIncorrect;
                }

                DateTime supportEnd = DateTime.Parse(customerSupportBaseInf.Rows[0]["column1"] as string, CultureInfo.InvariantCulture);
                TimeSpan span = supportEnd.Subtract(serverDate);
                // Measures against the server date, not the local clock; a support end on the same
                // day as the server date counts as ended.
                int remain = (int)span.TotalDays;
                // Truncation also applies here: a support end 0.5 days after the server date gives
                // 0 and counts as ended.
                if (remain <= 0)
                    return CustomerSupportStatus.SupportEnded;
                return CustomerSupportStatus.WithSupport;
            }
            catch
            {
                // Parse failures and missing columns land here as well.
                return CustomerSupportStatus.ErrorOccurred;
            }
        }
        /// <summary>
        /// Each status listed here has one message; the RightAlign and RtlReading options lay the
        /// box out for right-to-left text.
        /// </summary>
        private static void ShowMessage(CustomerSupportStatus supportStatus)
        {
            string msg = "";
            switch (supportStatus)
            {
                case CustomerSupportStatus.NoInternet:
                    msg = "خطا در اتصال به اینترنت!";
                    break;
                case CustomerSupportStatus.CustomerNotFound:
                    msg = "اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!";
                    break;
                case CustomerSupportStatus.ComputerDateIsIncorrect:
                    msg = "تاریخ سیستم شما اشتباه است, لطفا تاریخ سیستم را تصحیح نمایید !";
                    break;
                case CustomerSupportStatus.SupportEnded:
                    msg = "پشتیبانی نرم افزار به پایان رسیده است، برای تمدید آن با واحد پشتیبانی تماس بگیرید!";
                    break;
                case CustomerSupportStatus.WithSupport:
                    msg = "نرم افزار فعال و دارای پشتیبانی است.";
                    break;
                case CustomerSupportStatus.ErrorOccurred:
                    msg = "خطا در تعیین وضعیت پشتیبانی!";
                    break;
                default:
                    // A status without a message is a programming error and throws.
                    throw new Exception("Customer support status not found!");
            }
            MessageBox.Show(msg, "تعیین وضعیت پشتیبانی", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Returns true without asking the server for the support status.
        /// </summary>
        internal static bool CheckStatusForAnyDesk()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
