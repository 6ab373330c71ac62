/*
 * Sets the Paramaters entry SalamatCoverCode to '2' and records version 21 in one NonQuery batch,
 * showing error 577 on a false result and error 128 on an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update21
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // Deleting first lets the insert succeed whether or not the name already exists,
                // since ParamName is the table's primary key.
                cmdList.Add("delete from Paramaters where paramname='SalamatCoverCode'");
                cmdList.Add("insert into Paramaters(paramname,paramvalue) values('SalamatCoverCode','2')");
                cmdList.Add("UPDATE tblVersion SET Version=21");
                
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }
    }

}
