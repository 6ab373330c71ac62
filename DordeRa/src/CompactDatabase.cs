/*
 * Compacts the Access data file through the JRO JetEngine COM object, but only after a manual
 * backup succeeds. The compacted copy is written to a temporary file that then replaces the
 * original. Failures are logged, shown in a message box and returned as false.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Security.Cryptography;
using COM = System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Reflection;
using BralaTix;
using System.Windows.Forms;

namespace DordeRa
{
    class CompactDatabase
    {
        //return true if operation was successful
        internal static bool RepairDB()
        {
            try
            {
                // Cancelling the backup dialog, or a failed backup, stops the repair before the
                // data file is touched.
                if (!CreateBackup())
                    return false;
                return CompactAccessDB();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "RepairDB");
                MessageBox.Show("خطا در بهینه سازی بانک اطلاعاتی", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        private static bool CompactAccessDB()
        {
            try
            {
                string basecon = MedicalVars.dataConnectionString;
                object JRO = new global::JRO.JetEngine();
                // A data source "...\Data.mdb" becomes "...\Data_tempdb.mdb". Replace changes
                // every ".mdb" in the connection string.
                string newdbcon = MedicalVars.dataConnectionString.Replace(".mdb", "_tempdb.mdb");

                OleDbConnectionStringBuilder b_conn = new OleDbConnectionStringBuilder(basecon);
                OleDbConnectionStringBuilder n_conn = new OleDbConnectionStringBuilder(newdbcon);
                object[] args = new object[] { basecon, newdbcon };
                // The call is late-bound, so it needs only the COM object created above. It
                // compacts the source connection into the destination connection.
                JRO.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, JRO, args);
                // The original is deleted and the compacted file is moved into its name.
                // DataSource gives each file path from its connection string.
                File.Delete(b_conn.DataSource);
                File.Move(n_conn.DataSource, b_conn.DataSource);
                if (Marshal.IsComObject(JRO)) Marshal.ReleaseComObject(JRO);
                JRO = null;

                ParizMessage.ShowOkMessage("بهینه سازی بانک اطلاعاتی با موفقیت انجام شد", ParizMessageIcon.OK, "بهینه سازی بانک اطلاعاتی");
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "CompactAccessDB");
                MessageBox.Show("خطا در بهینه سازی بانک اطلاعاتی","خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// After the notice, it runs a manual, non-silent backup, so the user gets the save dialog
        /// and can cancel.
        /// </summary>
        private static bool CreateBackup()
        {
            string msg = "قبل از بهینه سازی بانک اطلاعاتی، بایستی از بانک اطلاعاتی پشتیبان تهیه نمایید!";
            ParizMessage.ShowOkMessage(msg, ParizMessageIcon.OK, "بهینه سازی بانک اطلاعاتی");
            return Backup.CreateBackup(true,false);
        }
    }
}
