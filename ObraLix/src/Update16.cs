/*
 * Moves the schema to version 16. Insurance2 gains KD and KJ, ServiceDetail2 and Center each gain
 * baseOnK, each new column is filled with a starting value, and the version is written in the same
 * ExecuteNonQuery batch. Errors 577 and 578 mark a failed batch and an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update16
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                
                cmdArray.Add("ALTER TABLE Insurance2 ADD KD DOUBLE");
                cmdArray.Add("ALTER TABLE Insurance2 ADD KJ DOUBLE");
                // Every Insurance2 row gets the same KD of 6500 and KJ of 88000.
                cmdArray.Add("UPDATE Insurance2 SET KD=6500, KJ=88000");

                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD baseOnK BIT");
                cmdArray.Add("UPDATE ServiceDetail2 SET baseOnK=0");

                // Center's baseOnK is an int rather than a bit, so it can hold the -1 written
                // next.
                cmdArray.Add("ALTER TABLE Center ADD baseOnK int");
                cmdArray.Add("UPDATE Center SET baseOnK=-1");

                cmdArray.Add("UPDATE tblVersion SET Version=16 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
