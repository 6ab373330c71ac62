/*
 * Brings the database to version 77. It creates a Location table keyed by an autoincrement
 * ClinicCode and adds a ClinicCode column to Prescription. It then stamps the version, with all
 * three statements sent in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update77
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                // ClinicCode is numbered by the database, so inserts into Location supply only
                // ClinicName.
                cmd.Add("CREATE TABLE Location(ClinicCode AUTOINCREMENT CONSTRAINT LocationPK PRIMARY KEY, ClinicName TEXT(100))");
                // The new Prescription column is a plain INT and is not declared as a foreign key
                // to Location.
                cmd.Add("ALTER TABLE Prescription ADD COLUMN ClinicCode INT");
                cmd.Add("UPDATE tblVersion SET Version=77");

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
