/*
 * Checks the customer's subscription in the background. CheckAccount starts a two-minute timer and
 * also runs its handler once right away. Each tick starts a low-priority thread unless a check is
 * already running or one has succeeded. The thread reads the account's first row, checks the start
 * date against today and the finish date against the start, and sends an AccountResult plus the
 * finish date to ParizUpdate.CheckAccountMethod. The static CheckAccountResult status is shared by
 * the timer handler and the thread, and it decides whether the timer keeps retrying.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace BralaTix
{
    /// <summary>
    /// Checks the customer's subscription online in the background and reports the outcome through
    /// ParizUpdate.CheckAccountMethod.
    /// </summary>
    public class AccountChecker
    {
        /// <summary>
        /// The second group of names are aliases with the same values as the first five, so either
        /// name compares equal.
        /// </summary>
        public enum AccountResult { NO_INTERNET, BAD_CURRENT_DATE, NO_ACCOUNT, EXPIRED_ACCOUNT, GOOD_ACCOUNT,
            SystemNotAvailable = NO_INTERNET, InvalidDate = BAD_CURRENT_DATE, Problem = NO_ACCOUNT, NotOK = EXPIRED_ACCOUNT, OK = GOOD_ACCOUNT };
        private enum AcountCheckStatus { NONE, INPROGRESS, SUCCESS, FAIL, NOCHARGE };

        /// <summary>
        /// Starts as NONE. FAIL lets the next tick retry, INPROGRESS makes a tick do nothing, and
        /// SUCCESS stops the timer on the next tick.
        /// </summary>
        static AcountCheckStatus CheckAccountResult;

        internal static void CheckAccount()
        {
            Timer updateTimer = new Timer();
            updateTimer.Interval = 120000; //2min
            updateTimer.Elapsed += updateTimer_Elapsed;
            updateTimer.Start();

            // The timer first fires only after two minutes, so the handler is called directly for
            // an immediate check. The timer is passed as sender so a later SUCCESS can stop it,
            // and the event args are null because the handler does not read them.
            updateTimer_Elapsed(updateTimer, null);
        }

        private static void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (CheckAccountResult == AcountCheckStatus.SUCCESS)
            {
                (sender as Timer).Stop();
                return;
            }
            if (CheckAccountResult == AcountCheckStatus.INPROGRESS)
                return;

            Thread checkaccount_thread = new Thread(new ThreadStart(CheckAccountThread));
            checkaccount_thread.Priority = ThreadPriority.Lowest;
            checkaccount_thread.Start();
        }

        private static void CheckAccountThread()
        {
            CheckAccountResult = AcountCheckStatus.INPROGRESS;
            try
            {
                //دریافت اطلاعات حساب مشتری از ابر
                if (!MySQL.FillDataTableFromRequest("?p=4&p1=" + ParizUpdate.CustomerCode, out DataTable DT))
                {
                    CheckAccountResult = AcountCheckStatus.FAIL;
                    ParizUpdate.CheckAccountMethod(new object[] { AccountResult.NO_INTERNET, null });
                    return;
                }
                if (DT.Rows.Count == 0)
                {
                    // An empty result still counts as SUCCESS, so no retry follows a missing
                    // account.
                    CheckAccountResult = AcountCheckStatus.SUCCESS;
                    ParizUpdate.CheckAccountMethod(new object[] { AccountResult.NO_ACCOUNT, null });
                    return;
                }

                // If either parse throws, the catch below marks FAIL without calling back, and the
                // next tick retries.
                DateTime dateStart_org = DateTime.Parse((string)DT.Rows[0]["column2"], CultureInfo.InvariantCulture);
                DateTime dateFinish_org = DateTime.Parse((string)DT.Rows[0]["column1"], CultureInfo.InvariantCulture);
                // SUCCESS is set before the date checks, so the date and expiry outcomes also end
                // the retries.
                CheckAccountResult = AcountCheckStatus.SUCCESS;

                // The day count is truncated before the comparison. A start date 3 days from today
                // gives 3 and is rejected, while 2.9 days gives 2 and passes.
                if (Math.Abs((long)DateTime.Today.Subtract(dateStart_org).TotalDays) > 2)
                {
                    ParizUpdate.CheckAccountMethod(new object[] { AccountResult.BAD_CURRENT_DATE, dateFinish_org });
                    return;
                }

                //چک کردن انقضای حساب
                TimeSpan ts = dateFinish_org.Subtract(dateStart_org);
                // Because of truncation, a finish less than a full day after the start, such as
                // 0.5 days, counts as 0 and is expired. A finish 30 days after the start gives 30
                // and is good.
                if ((int)ts.TotalDays <= 0)
                {
                    ParizUpdate.CheckAccountMethod(new object[] { AccountResult.EXPIRED_ACCOUNT, dateFinish_org });
                    return;
                }
                ParizUpdate.CheckAccountMethod(new object[] { AccountResult.GOOD_ACCOUNT, dateFinish_org });
            }
            catch
            {
                CheckAccountResult = AcountCheckStatus.FAIL;
            }
        }
        /// <summary>
        /// Returns true only for a .dll whose local FileVersion differs from version. A missing
        /// file leaves an empty local version, which differs from any non-empty version. An empty
        /// localAddress means the file sits directly in the startup folder.
        /// </summary>
        private static bool CheckFileVersion(string filename, string version, string localAddress)
        {
            string StartupPath;
            if (localAddress == "")
                StartupPath = Application.StartupPath + "\\" + filename;
            else
                StartupPath = Application.StartupPath + "\\" + localAddress + "\\" + filename;
            if (filename.ToLower().EndsWith(".dll"))
            {
                string LocalVersion = "";
                if (File.Exists(StartupPath))
                {
                    FileVersionInfo fv = FileVersionInfo.GetVersionInfo(StartupPath);
                    LocalVersion = fv.FileVersion;
                }
                if (LocalVersion != version)
                    return true;
            }
            return false;
        }
    }
}
