/*
 * Upgrades the database to version 2 by creating the ServiceDetail2 table and setting the version
 * row, both sent in one ExecuteNonQuery call. When that call fails or throws, it shows a numbered
 * error and returns false.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    internal static class Update2
    {
        public static bool ChangeDatabase()
        {
            try
            {
                string[] sql = new string[2];
                int index = 0;
                // The format string has no placeholders, so the SQL passes through as written;
                // Update5 later looks rows up in this table by oldSID, gid, scode and
                // insuranceType.
                sql[index++] = String.Format(
                @"CREATE TABLE ServiceDetail2(sid Integer CONSTRAINT MyFieldConstraint PRIMARY KEY, 
                    gid Integer, scode NVARCHAR(12), insuranceType Integer,
                    sname NVARCHAR(255), scomment NVARCHAR(255), sprice Integer, franshizP DOUBLE, franshizM Integer, 
                    KD DOUBLE, KJ DOUBLE, KB DOUBLE, BookCode NVARCHAR(20), oldSID Integer, flag Bit)");
                // The version update is sent in the same call as the table creation, so success is
                // reported only when both went through.
                sql[index++] = "UPDATE tblVersion SET Version=2 WHERE ID=1";
                if (!MedicalVars.DataConnection.ExecuteNonQuery(sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 453", ParizMessageIcon.Error, "Error 453");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 454");
                ParizMessage.ShowOkMessage("خطای شماره 454", ParizMessageIcon.Error, "Error 454");
                return false;
            }
        }
	}
}
