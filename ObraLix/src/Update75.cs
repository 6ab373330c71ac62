/*
 * Brings the database to version 75 by creating the TbInsurerExceptions table and then stamping
 * the version. Both statements are sent together in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update75
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                // The primary key spans InsCode, SubInsCode and ServiceCode, so one service code
                // can appear once for each insurer and sub-insurer pair. SubInsCode defaults to 0
                // and PatientShare alone may be null.
                cmd.Add(@"CREATE TABLE TbInsurerExceptions(InsCode Integer NOT NULL, 
                        SubInsCode Integer NOT NULL DEFAULT 0,
                        ServiceCode VARCHAR(10) NOT NULL,
                        TotalCost Integer NOT NULL,
                        PatientShare Integer NULL,
                        CONSTRAINT PK_TbInsurerExceptions PRIMARY KEY (InsCode, SubInsCode, ServiceCode))");

                // The stamp follows the CREATE TABLE in the same call.
                cmd.Add("UPDATE tblVersion SET Version=75");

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
