using System;
using BralaTix;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Upgrade step 7: creates ServiceDetail2, the per-insurer service table that steps 10 on
    /// read and fill (columns as Update11/12 insert them).
    /// </summary>
    static class Update7
    {
        public static bool ChangeDatabase()
        {
            return UpdateStep.Run(7, "CREATE TABLE ServiceDetail2(sid Integer CONSTRAINT ServiceDetail2PK PRIMARY KEY, gid Integer, scode TEXT(20), insuranceType Integer, sname TEXT(255), sprice Integer, franshizP Integer, franshizM Integer, K Integer, basedOnK Bit, flag Bit)");
        }
    }

    /// <summary>Upgrade step 8: only moves the version on.</summary>
    static class Update8
    {
        public static bool ChangeDatabase() { return UpdateStep.Run(8); }
    }

    /// <summary>Upgrade step 9: only moves the version on.</summary>
    static class Update9
    {
        public static bool ChangeDatabase() { return UpdateStep.Run(9); }
    }

    static class UpdateStep
    {
        /// <summary>
        /// Runs the given commands in order and then sets tblVersion to this step, all in one
        /// Database.NonQuery call. With no commands, only the version moves on. Returns false after
        /// showing Error 325 when NonQuery fails, or Error 326 when an exception is thrown; 326 is
        /// also logged to a file.
        /// </summary>
        internal static bool Run(int version, params string[] commands)
        {
            try
            {
                // The extra last slot holds the version update, so it comes after the schema
                // changes.
                object[] sql = new object[commands.Length + 1];
                for (int i = 0; i < commands.Length; i++)
                    sql[i] = new OleDbCommand(commands[i]);
                // Only the row with ID=1 is updated.
                OleDbCommand setVersion = new OleDbCommand("UPDATE tblVersion SET Version=? WHERE ID=1");
                // OleDb binds "?" parameters by position, not by name.
                setVersion.Parameters.Add(new OleDbParameter("?", version));
                sql[commands.Length] = setVersion;
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 325", ParizMessageIcon.Error, "Error 325");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 326");
                ParizMessage.ShowOkMessage("خطای شماره 326", ParizMessageIcon.Error, "Error 326");
                return false;
            }
        }
    }
}
