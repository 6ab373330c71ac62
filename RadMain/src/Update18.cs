/*
 * Moves the database to version 18 by adding RVU2 and RVU3 fields to the prefixed ServiceDetail
 * table and seeding them from current values. It also lets RVU.RVU.UpdateRVU3 append its own
 * commands and adjusts Service and Center rows. ChangeDatabase only builds the list in the static
 * cmdList. The commands run in UpdateDatabase on a separate thread while the modal frmWait is
 * shown. UpdateDatabase stores the outcome in the static executeResult and calls CloseWaitForm,
 * and ChangeDatabase reads executeResult only after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Windows.Forms;

namespace RadMain
{
    class Update18
    {
        #region ChangeDatabase
        /// <summary>
        /// Static so that UpdateDatabase, running on another thread, can read the list
        /// ChangeDatabase built.
        /// </summary>
        static List<string> cmdList;
        /// <summary>
        /// Written by the worker thread in UpdateDatabase and read by ChangeDatabase after the wait
        /// dialog returns.
        /// </summary>
        static bool executeResult;
        static frmWait frmWait;
        #endregion
        internal static bool ChangeDatabase()
        {
            try
            {
                cmdList = new List<string>();

                cmdList.Add(($"ALTER TABLE {MedicalVars.dbPrefix}ServiceDetail ADD prfKRVU2 Double"));
                cmdList.Add(($"ALTER TABLE {MedicalVars.dbPrefix}ServiceDetail ADD tecKRVU2 Double"));
                cmdList.Add(($"ALTER TABLE {MedicalVars.dbPrefix}ServiceDetail ADD nameRVU2 Text(255)"));
                cmdList.Add(($"ALTER TABLE {MedicalVars.dbPrefix}ServiceDetail ADD RVU2 Bit"));
                cmdList.Add(($"ALTER TABLE {MedicalVars.dbPrefix}ServiceDetail ADD RVU3 Bit"));

                // Copies the current prfK, tecK and sname into the new RVU2 columns and clears
                // both flags on every row. The next command then sets RVU2 only for codeType 1
                // rows with flag true, so these two must stay in this order.
                cmdList.Add(($"UPDATE {MedicalVars.dbPrefix}ServiceDetail SET prfKRVU2=prfK, tecKRVU2=tecK, nameRVU2=sname, RVU2=false, RVU3=false"));
                cmdList.Add(($"UPDATE {MedicalVars.dbPrefix}ServiceDetail SET RVU2=true WHERE codeType=1 AND flag=true"));

                // cmdList is passed by ref so UpdateRVU3 can extend it; on false this method
                // returns false without showing a message of its own.
                if (RVU.RVU.UpdateRVU3(ref cmdList) == false)
                {
                    return false;
                }

                if (MedicalVars.programType != MedicalVars.ProgramType.Unknown)
                {
                    // The doubled braces survive interpolation as {0}, which String.Format then
                    // fills with the group name; GID 175 also gets flag 1 and groupstatus 0.
                    cmdList.Add((String.Format($"UPDATE {MedicalVars.dbPrefix}Service SET gname='{{0}}', flag=1, groupstatus=0 where GID=175", "ژنتیک")));
                }

                string sqlExecute = "select count(*) from Center where newBook = false";
                object centerCount;
                if (Database.ExecuteScalar(MedicalVars.dataConnectionString, sqlExecute, out centerCount) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }

                // The count is taken before any queued command runs. With, say, 2 centers still
                // false, one UPDATE is queued that sets newBook true on all of them.
                if (Convert.ToInt32(centerCount) > 0)
                {
                    cmdList.Add(String.Format("UPDATE Center set newBook = true"));
                }

                cmdList.Add("UPDATE tblVersion SET Version=18");

                // ShowDialog blocks here. UpdateDatabase calls CloseWaitForm on both its success
                // and exception paths, so the wait form is asked to hide whether the batch
                // returned or threw.
                frmWait = new frmWait(new System.Threading.Thread(UpdateDatabase) { Priority = System.Threading.ThreadPriority.Highest });
                frmWait.ShowDialog();

                if (executeResult == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }

        private static void UpdateDatabase()
        {
            try
            {
                executeResult = Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray());
                CloseWaitForm();
            }
            catch
            {
                executeResult = false;
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Hides the first frmWait found in Application.OpenForms by passing it twice to
        /// ThreadFunction.SetControlVisible with false; when no frmWait is open it does nothing.
        /// </summary>
        internal static void CloseWaitForm()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(frmWait))
                {
                    ThreadFunction.SetControlVisible(form, form, false);
                    return;
                }
            }
            return;
        }
    }
}
