/*
 * Moves to version 19 and adds RVU3 index commands from RVU.RVU.UpdateRVU3Index only while the
 * stored version is still below 19. Like Update18, it builds the static cmdList and runs it in
 * UpdateDatabase on a worker thread behind the modal frmWait. It reads the static executeResult
 * once ShowDialog returns, and CloseWaitForm hides the wait form from the worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Windows.Forms;
using RadMain.RVU;

namespace RadMain
{
    class Update19
    {
        #region ChangeDatabase
        static List<string> cmdList;
        static bool executeResult;
        static frmWait frmWait;
        #endregion
        internal static bool ChangeDatabase()
        {
            try
            {
                cmdList = new List<string>();

                // Reads the current version from the tblVersion row with ID 1 before anything is
                // queued; a failed read shows error 127.
                string sqlExecute = "select Version from tblVersion where ID=1";
                object version;
                if (Database.ExecuteScalar(MedicalVars.dataConnectionString, sqlExecute, out version) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                // With version 18 the index commands are added; with 19 or more, the && skips
                // UpdateRVU3Index and only the version write is queued. A false from
                // UpdateRVU3Index returns false without a message here.
                if (Convert.ToInt32(version) < 19 && RVU.RVU.UpdateRVU3Index(ref cmdList) == false)
                {
                    return false;
                }

                cmdList.Add("UPDATE tblVersion SET Version=19");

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

        /// <summary>
        /// Runs on the worker thread. Any exception sets executeResult to false, and CloseWaitForm
        /// is called on both paths so the waiting dialog is released.
        /// </summary>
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
