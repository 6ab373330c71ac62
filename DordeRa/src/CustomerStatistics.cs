/*
 * Sends usage figures to a web endpoint in the background until one send succeeds. A timer fires
 * every 120 seconds and starts a worker thread. The thread counts prescriptions, prescription
 * details and doctors, adds user@machine, customer name, software code and the processed file
 * version, and sends them as a query string. StatisticsSentResult, shared by the timer callback
 * and the worker, decides whether to retry, skip or stop.
 */
using System;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using BralaTix;
using System.Data.OleDb;
using SDK = BralaTix;

namespace DordeRa
{
    class CustomerStatistics
    {
        private enum StatisticsSentStatus {NONE, INPROGRESS, SENT, FAIL}
        /// <summary>
        /// NONE and FAIL allow a new attempt, INPROGRESS skips a tick, and SENT stops the timer at
        /// the next tick.
        /// </summary>
        private static StatisticsSentStatus StatisticsSentResult = StatisticsSentStatus.NONE;
        internal static void SendStatistics()
        {
            System.Timers.Timer updateTimer = new System.Timers.Timer();
            updateTimer.Interval = 120000;
            updateTimer.Elapsed += updateTimer_Elapsed;
            updateTimer.Start();
            // Calling the handler directly makes the first attempt immediate instead of after 120
            // seconds. The timer is passed as sender so the cast in the handler works.
            updateTimer_Elapsed(updateTimer, null);
        }
        private static void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping happens only at the first tick after success, up to 120 seconds later.
            if (StatisticsSentResult == StatisticsSentStatus.SENT)
            {
                ((System.Timers.Timer)sender).Stop();
            }
            else
            {
                if (StatisticsSentResult == StatisticsSentStatus.INPROGRESS)
                    return;

                // Each attempt gets its own thread at the lowest priority.
                System.Threading.Thread statisticsThread = new System.Threading.Thread(SendStatisticsThread);
                statisticsThread.Priority = ThreadPriority.Lowest;
                statisticsThread.Start();
            }
        }
        private static void SendStatisticsThread()
        {
            StatisticsSentResult = StatisticsSentStatus.INPROGRESS;
            try
            {
                // A count whose query fails is sent as -1.
                int PrescriptionCount = -1, PresDetailCount = -1, DoctorCount = -1;
                object myscalar = null;
                string mysql = "select count(*) from prescription";
                if (MedicalVars.DataConnection.ExecuteScalar(mysql, out myscalar))
                    PrescriptionCount = Convert.ToInt32(myscalar);
                mysql = "select count(*) from presDetail";
                if (MedicalVars.DataConnection.ExecuteScalar(mysql, out myscalar))
                    PresDetailCount = Convert.ToInt32(myscalar);
                mysql = "select count(*) from doctor";
                if (MedicalVars.DataConnection.ExecuteScalar(mysql, out myscalar))
                    DoctorCount = Convert.ToInt32(myscalar);

                string myfileVersion_raw = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + @"\" + MedicalVars.mainFileName).FileVersion;
                string myfileVersion_new = ParizFileVersion.ProcessFileVersion(myfileVersion_raw);
                // In multi-customer mode the general customer ID is sent in place of the current
                // customer's ID.
                string webDataRequest = string.Format("?p=19&p30={0}&p31={1}&p32={2}&p33={3}&p34={4}&p35={5}&p36={6}&p14={7}", MedicalVars.multiCustomer ? MedicalVars.generalCustomerID : MedicalVars.customerID,
                                                                                                                        Environment.UserName + "@" + Environment.MachineName,
                                                                                                                        MedicalVars.customerName,
                                                                                                                        PrescriptionCount,
                                                                                                                        PresDetailCount,
                                                                                                                        DoctorCount,
                                                                                                                        MedicalVars.softwareCode1,
                                                                                                                        myfileVersion_new);
                // A false result or any exception marks FAIL, so the next tick retries.
                if (!MySQL.GetDataFromWeb(webDataRequest))
                {
                    StatisticsSentResult = StatisticsSentStatus.FAIL;
                    return;
                }
                StatisticsSentResult = StatisticsSentStatus.SENT;
            }
            catch
            {
                StatisticsSentResult = StatisticsSentStatus.FAIL;
            }
        }
    }
}
