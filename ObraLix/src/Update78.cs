/*
 * Brings the database to version 78. It copies the flag of insurance row 201 onto row 2012 and
 * then stamps the version.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update78
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                string currCommand = "select flag from Insurance where ID=201";
                object sclar;
                if (!MedicalVars.DataConnection.ExecuteScalar(currCommand, out sclar))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // Convert.ToBoolean turns the flag into 1 or 0, so a true flag on row 201 becomes
                // flag=1 on row 2012.
                cmd.Add(String.Format("UPDATE Insurance SET flag={0} where ID=2012", Convert.ToBoolean(sclar)?1:0));


                cmd.Add("UPDATE tblVersion SET Version=78");

                // The flag update and version stamp succeed or fail as one ExecuteNonQuery call.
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
