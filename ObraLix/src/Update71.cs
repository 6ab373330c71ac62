/*
 * Brings the database to version 71. It reads the insurance row with ID 201 and inserts a new row
 * 2012 that copies that row's flag. It then shifts sort positions so the new row holds slot 5,
 * renames row 201, and stamps the version. All writes are gathered into one list and passed
 * together to ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using System.Data;

namespace ObraLix
{
    static class Update71
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();
                                
                // insert new insurer
                string currCommand = "select * from insurance where ID=201";
                DataRow dr;
                // Row 201 is read before anything is written, so if ExecuteQuery reports failure
                // the method returns false and nothing is sent.
                if (!MedicalVars.DataConnection.ExecuteQuery(currCommand, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.Error, "Error 164");
                    return false;
                }

                // The new row takes SortIndex 5 and InsurerCode 201, and its flag is copied from
                // row 201 as 1 or 0.
                currCommand = string.Format(@"insert into Insurance(ID,bname,fordoctor,flag,InsurerCode,SubInsurerName,PatientPercent,K2InsurerPercent,SortIndex,FileName)
                    values(2012,'{0}',1,{1},201,'{2}',{3},{4},5,'')",
                    "صنعت نفت - بازنشسته",
                    Convert.ToBoolean(dr["flag"])?1:0,
                    "بازنشسته",
                    Convert.ToBoolean(dr["PatientPercent"]),
                    Convert.ToBoolean(dr["K2InsurerPercent"]));
                cmd.Add(currCommand);
                // This runs after the insert in the same batch. The ID<>2012 test keeps the new
                // row at 5 while every other row at 5 or above moves down one: 5 becomes 6 and 6
                // becomes 7.
                cmd.Add("UPDATE Insurance set SortIndex=SortIndex+1 WHERE SortIndex>=5 and ID<>2012");

                // update old insurer name
                cmd.Add(String.Format("UPDATE Insurance set bname='{0}', SubInsurerName='{1}' WHERE ID=201",
                    "صنعت نفت - کارمندی",
                    "کارمندی"));

                // The version stamp is the last statement in the list, so it is sent in the same
                // ExecuteNonQuery call as the insurer changes.
                cmd.Add("UPDATE tblVersion SET Version=71");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmd.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;

            }
            catch (Exception x)
            {
                // Any exception, such as reading a column dr does not hold, is logged to file
                // before the message is shown, and the caller gets false.
                Error.SaveToFile(x, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }
    }
}
