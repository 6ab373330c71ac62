using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace RadMain
{
    /// <summary>
    /// Schema step 25: the Paramaters.IsMainParam column that frmParameters and MedicalSettings write.
    /// </summary>
    class Update25
    {
        internal static bool ChangeDatabase()
        {
            // The added column is NULL on existing rows; the UPDATE sets it to 0 on all of them.
            return Update26.Run(25, "ALTER TABLE Paramaters ADD IsMainParam bit", "UPDATE Paramaters SET IsMainParam=0");
        }
    }

    /// <summary>
    /// Steps 26 to 29 only record their version.
    /// </summary>
    class Update26
    {
        internal static bool ChangeDatabase() { return Run(26); }

        /// <summary>
        /// Runs the given SQL commands and then sets tblVersion to version, all passed in one
        /// Database.NonQuery call. A false result shows error 577; an exception is logged and shown
        /// as 128. Both return false.
        /// </summary>
        internal static bool Run(int version, params string[] commands)
        {
            try
            {
                List<object> cmdList = new List<object>();
                foreach (string c in commands) cmdList.Add(new OleDbCommand(c));
                // The version update goes last, after the schema commands.
                OleDbCommand ver = new OleDbCommand("UPDATE tblVersion SET Version=?");
                ver.Parameters.AddWithValue("?", version);
                cmdList.Add(ver);
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }
    }

    class Update27 { internal static bool ChangeDatabase() { return Update26.Run(27); } }

    class Update28 { internal static bool ChangeDatabase() { return Update26.Run(28); } }

    class Update29 { internal static bool ChangeDatabase() { return Update26.Run(29); } }
}
