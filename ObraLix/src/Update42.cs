/*
 * Upgrades to version 42. It adds RVU2 and RVU3 fields to ServiceDetail2, seeds them from existing
 * values, and chooses between two update paths by whether any doctor has pg 5. All commands are
 * built on the calling thread into the static cmdList. They then run on a separate thread while a
 * modal frmWait is shown. UpdateDatabase stores the outcome in executeResult and hides the wait
 * form, after which ChangeDatabase reads that flag. Since cmdList and executeResult are static,
 * two runs at once would overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update42
    {
        #region Version 42
        /// <summary>
        /// Filled by ChangeDatabase and read by UpdateDatabase on the worker thread, so it must be
        /// complete before that thread runs.
        /// </summary>
        static List<string> cmdList;
        /// <summary>
        /// Written by the worker thread and read only after the wait dialog returns. It is false
        /// when the batch fails or throws.
        /// </summary>
        private static bool executeResult;
        private static global::BralaTix.frmWait frmWait;

        public static bool ChangeDatabase()
        {
            try
            {
                cmdList = new List<string>();

                cmdList.Add("ALTER TABLE ServiceDetail2 ADD prfKRVU2 Double");
                cmdList.Add("ALTER TABLE ServiceDetail2 ADD tecKRVU2 Double");
                cmdList.Add("ALTER TABLE ServiceDetail2 ADD nameRVU2 Text(255)");
                cmdList.Add("ALTER TABLE ServiceDetail2 ADD RVU2 Bit");
                cmdList.Add("ALTER TABLE ServiceDetail2 ADD RVU3 Bit");

                // Copies the current coefficients and names into the new fields and clears both
                // flags, so every row has set values before the next statement marks RVU2 on rows
                // with codeType 1 and flag true.
                cmdList.Add("UPDATE ServiceDetail2 SET prfKRVU2=prfK, tecKRVU2=tecK, nameRVU2=sname, RVU2=false, RVU3=false");
                cmdList.Add("UPDATE ServiceDetail2 SET RVU2=true WHERE codeType=1 AND flag=true");

                string cmdText = "SELECT count(*) from doctor where pg=5";
                object docCount;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out docCount))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }

                // With at least one pg 5 doctor, only group 25's status changes. Otherwise
                // RVU.UpdateRVU3 appends its own commands to the same list, and if it returns
                // false the upgrade stops before anything is written.
                if (Convert.ToInt32(docCount) > 0)
                {
                    cmdList.Add("update Service set groupStatus=1 where gid = 25");
                }
                else
                {
                    if (!RVU.RVU.UpdateRVU3(ref cmdList))
                        return false;
                    cmdList.Add("update ServiceDetail2 set prfK=2.5, tecK=1.5, rvu3=true where scode='701715'");
                    cmdList.Add("update ServiceDetail2 set prfK=1.95, tecK=0.95, rvu3=true where scode='701655'");
                    cmdList.Add("update ServiceDetail2 set rvu3=true where gid=25");
                }

                cmdText = "select count(*) from Center where newBook = false";
                object clinicsCount;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out clinicsCount))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }

                // The update is appended only when at least one center still has newBook false.
                if (Convert.ToInt32(clinicsCount) > 0)
                {
                    cmdList.Add("UPDATE Center set newBook = true");
                }

                cmdList.Add("UPDATE tblVersion SET Version=42");

                // The thread object is handed to frmWait. ShowDialog blocks here until the form
                // closes or is hidden, and only then is executeResult checked.
                System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateDatabase));
                thr.Priority = System.Threading.ThreadPriority.Highest;

                frmWait = new global::BralaTix.frmWait(thr);
                frmWait.ShowDialog();

                if (!executeResult)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        private static void UpdateDatabase()
        {
            try
            {
                executeResult = MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray());
                CloseWaitForm();
            }
            catch
            {
                executeResult = false;
                CloseWaitForm();
            }
        }

        internal static void CloseWaitForm()
        {
            // Hides the first open frmWait it finds. It goes through
            // ThreadFunction.SetControlVisible because it is called from the worker thread, which
            // does not own the form.
            foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
            {
                if (frm.GetType() == typeof(global::BralaTix.frmWait))
                {
                    ThreadFunction.SetControlVisible(frm, frm, false);
                    break;
                }
            }
        }
        #endregion Version 42
    }
}
