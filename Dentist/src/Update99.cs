/*
 * Sets KValue on TbNirooCostGroupAdv for cost groups 61 to 65, rising by 10 from 210 to 250, then
 * marks the database as version 99. All the statements go in one NonQuery batch, and a failure
 * shows an error and returns false.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update99
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> sqlArr = new List<string>();

                
                // There is no CostVersion filter, so every version row of each group gets the new
                // KValue.
                sqlArr.Add("UPDATE TbNirooCostGroupAdv SET KValue=210 WHERE CostGroupCode=61");
                sqlArr.Add("UPDATE TbNirooCostGroupAdv SET KValue=220 WHERE CostGroupCode=62");
                sqlArr.Add("UPDATE TbNirooCostGroupAdv SET KValue=230 WHERE CostGroupCode=63");
                sqlArr.Add("UPDATE TbNirooCostGroupAdv SET KValue=240 WHERE CostGroupCode=64");
                sqlArr.Add("UPDATE TbNirooCostGroupAdv SET KValue=250 WHERE CostGroupCode=65");

                sqlArr.Add("UPDATE tblVersion SET Version=99");

                if (Database.NonQuery(MedicalVars.dataConnectionString, sqlArr.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
