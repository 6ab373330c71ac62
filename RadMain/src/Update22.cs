/*
 * Creates the TbKValue table, keyed by a KType text of up to 100 characters with an integer
 * KValue, and records version 22. A NonQuery failure shows error 577, and an exception shows error
 * 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update22
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // KType is the primary key, so each K type holds one value; the embedded line
                // break and spaces only lay out the SQL text.
                cmdList.Add("CREATE TABLE TbKValue(KType TEXT(100) CONSTRAINT ServiceGroupCodeConstraint PRIMARY KEY,\r\n                    KValue INT)");
                cmdList.Add("UPDATE tblVersion SET Version=22");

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
