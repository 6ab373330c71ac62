/*
 * Brings the database to version 79 by adding the JanbazPatientShare column to ServiceDetail2 if
 * it is absent. It then stamps the version, and both steps go to one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using System.Data;

namespace ObraLix
{
    static class Update79
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                // The condition 1=2 matches no row, so the query returns only the column list.
                string currCommand = "select * from ServiceDetail2 where 1=2";
                DataTable tblSD;
                if (!MedicalVars.DataConnection.ExecuteQuery(currCommand, out tblSD))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return false;
                }
                // The check makes the ALTER run only when the column does not already exist. When
                // it does exist, the batch holds only the version stamp.
                if (!tblSD.Columns.Contains("JanbazPatientShare"))
                {
                    cmd.Add("alter table ServiceDetail2 add JanbazPatientShare int");
                }


                // The stamp is appended in both cases.
                cmd.Add("UPDATE tblVersion SET Version=79");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmd.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;

            }
            catch (Exception x)
            {
                Error.SaveToFile(x, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }
    }
}
