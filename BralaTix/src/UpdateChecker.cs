/*
 * Checks for application updates in the background: CheckAvailableUpdate runs a check at once and
 * then every two minutes from a timer until one succeeds. Each check runs on its own low-priority
 * STA thread, which fetches two file lists with MySQL.FillDataTableFromRequest, keeps the files
 * whose version differs from the installed copy, and passes their count to
 * ParizUpdate.UpdateAvailableMethod. The static CheckAvailableUpdateResult is shared by the timer
 * callback and the worker thread, so a tick is skipped while a check is in progress and the timer
 * stops at the first tick after a success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Timers;
using System.Threading;
using System.Windows.Forms;

namespace BralaTix
{
    internal class UpdateChecker
    {
        /// <summary>
        /// The direct call starts the first check immediately instead of after the first 120000 ms
        /// interval.
        /// </summary>
        internal static void CheckAvailableUpdate()
        {
            System.Timers.Timer timer = new System.Timers.Timer() { Interval = 120 * 1000 };
            timer.Elapsed += new ElapsedEventHandler(updateTimer_Elapsed);
            timer.Start();
            updateTimer_Elapsed(timer, null);
        }

        /// <summary>
        /// NONE and FAIL both start a new check, so a failure is retried on the next tick, two
        /// minutes later.
        /// </summary>
        private static void updateTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (CheckAvailableUpdateResult == UpdateStatus.SUCCESS)
            {
                ((System.Timers.Timer)sender).Stop();
                return;
            }
            if (CheckAvailableUpdateResult == UpdateStatus.INPROGRESS)
            {
                return;
            }
            Thread t = new Thread(CheckAvailableUpdateThread);
            t.Priority = ThreadPriority.Lowest;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        private static UpdateStatus CheckAvailableUpdateResult = UpdateStatus.NONE;

        /// <summary>
        /// NONE is the state before any check has started.
        /// </summary>
        private enum UpdateStatus
        {
            NONE = 0,
            INPROGRESS = 1,
            SUCCESS = 2,
            FAIL = 3
        }

        private static void CheckAvailableUpdateThread()
        {
            CheckAvailableUpdateResult = UpdateStatus.INPROGRESS;
            try
            {
                List<ParizUpdate.FileDetails> filesList = new List<ParizUpdate.FileDetails>();
                List<ParizUpdate.FileDetails> exetablesList = new List<ParizUpdate.FileDetails>();
                string request;
                // A LevelID of 0 selects the file list for the customer code; any other value
                // selects the list for that level.
                if (ParizUpdate.LevelID == 0)
                {
                    request = "?p=8&p1=" + ParizUpdate.CustomerCode;
                }
                else
                {
                    request = "?p=20&p1=" + ParizUpdate.LevelID;
                }

                DataTable table;
                // Either request failing sets FAIL and returns, and the next timer tick tries
                // again.
                if (!MySQL.FillDataTableFromRequest(request, out table, "", false, null))
                {
                    CheckAvailableUpdateResult = UpdateStatus.FAIL;
                    return;
                }
                DataTable table1;
                if (!MySQL.FillDataTableFromRequest("?p=9&p1=" + ParizUpdate.CustomerCode, out table1, "", false, null))
                {
                    CheckAvailableUpdateResult = UpdateStatus.FAIL; 
                    return;
                }
                foreach (DataRow row in table.Rows)
                {
                    ParizUpdate.FileDetails details = new ParizUpdate.FileDetails();
                    details.name = (string)row["column1"];
                    // The five columns map in order to name, size, version, local subfolder and
                    // host address; a size that is not an integer string, or a cell that is not a
                    // string, throws and the catch sets FAIL.
                    details.fileSize = Convert.ToInt32((string)row["column2"]);
                    details.version = (string)row["column3"];
                    details.localAddress = (string)row["column4"];
                    details.hostAddress = (string)row["column5"];
                    if (details.name == ParizUpdate.NameOfMainFile)
                    {
                        // Takes the first two version parts. A version with no dot is kept whole.
                        // Beyond that, these values do not affect the
                        // result.
                        string[] host = details.version.Split(new string[] { "." }, StringSplitOptions.None);
                        string hostversion = host.Length > 1 ? host[0] + "." + host[1] : details.version;
                        string localversion = "";
                        string mainFileAddress = Application.StartupPath + @"\" + ParizUpdate.NameOfMainFile;
                        if (File.Exists(mainFileAddress))
                        {
                            string[] local = FileVersionInfo.GetVersionInfo(mainFileAddress).FileVersion.Split(new string[] { "." }, StringSplitOptions.None);
                            localversion = local[0] + "." + local[1];
                        }
                    }
                    filesList.Add(details);
                }

                foreach (DataRow row in table1.Rows)
                {
                    ParizUpdate.FileDetails details = new ParizUpdate.FileDetails();
                    details.name = (string)row["column1"];
                    details.fileSize = Convert.ToInt32((string)row["column2"]);
                    details.version = (string)row["column3"];
                    details.localAddress = (string)row["column4"];
                    details.hostAddress = (string)row["column5"];
                    exetablesList.Add(details);
                }
                List<ParizUpdate.FileDetails> neededList = new List<ParizUpdate.FileDetails>();
                int neededfilesSize = 0;
                foreach (ParizUpdate.FileDetails file in filesList)
                {
                    string filename = file.name;
                    string filehostversion = file.version;
                    int fileSize = file.fileSize;
                    string fileLocalAddress = file.localAddress;
                    // An empty host version always marks the file as needed; otherwise
                    // CheckFileVersion decides, and it only ever flags .dll names.
                    if (filehostversion == "" || CheckFileVersion(filename, filehostversion, fileLocalAddress))
                    {
                        neededList.Add(file);
                        neededfilesSize += fileSize;
                    }
                }

                foreach (ParizUpdate.FileDetails file in exetablesList)
                {
                    string filename = file.name;
                    string filehostversion = file.version;
                    int fileSize = file.fileSize;
                    string fileLocalAddress = file.localAddress;
                    if (filehostversion == "" || CheckFileVersion(filename, filehostversion, fileLocalAddress))
                    {
                        neededList.Add(file);
                        neededfilesSize += fileSize;
                    }
                }
                // SUCCESS is set before the callback, so if UpdateAvailableMethod throws, the
                // catch turns it into FAIL and the timer checks again.
                CheckAvailableUpdateResult = UpdateStatus.SUCCESS;
                ParizUpdate.UpdateAvailableMethod(neededList.Count);
            }
            catch
            {
                CheckAvailableUpdateResult = UpdateStatus.FAIL;
            }
        }

        internal static bool CheckFileVersion(string filename, string version, string localAddress)
        {
            string appfileaddress;
            if (localAddress == "")
            {
                appfileaddress = Application.StartupPath + @"\" + filename;
            }
            else
            {
                appfileaddress = Application.StartupPath + @"\" + localAddress + @"\" + filename;
            }

            if (filename.ToLower().EndsWith(".dll"))
            {
                string appfileversion = "";
                if (File.Exists(appfileaddress))
                {
                    appfileversion = FileVersionInfo.GetVersionInfo(appfileaddress).FileVersion;
                }
                if (appfileversion != version)
                {
                    return true;
                }
            }
                return false;
            }
    }
}
