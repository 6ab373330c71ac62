/*
 * Moves the schema to version 20 by adding one DoctorType row with pg 5, a fixed name and flag 0,
 * then writing the version, both in a single ExecuteNonQuery batch. Errors 577 and 578 mark a
 * failed batch and an exception, and either returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update20
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add(string.Format("insert into DoctorType(pg,tname,flag) values(5,'{0}',0)", "اپتومتریست"));
                
                cmdArray.Add("UPDATE tblVersion SET Version=20");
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
