/*
 * Moves to version 20 by copying each prescription's PT, remapping PT 1052 to 1057, renaming
 * insurance 1052 and giving insurers a SortIndex. Everything goes to Database.NonQuery as one
 * batch. A false result shows error 577, and an exception is saved to file and shows error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update20
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Prescription ADD OldPT int");
                // OldPT has to be filled before the next command rewrites PT, so a prescription
                // with PT 1052 ends with OldPT 1052 and PT 1057.
                cmdList.Add("update Prescription set OldPT=PT");
                cmdList.Add("update Prescription set PT=1057 WHERE PT=1052");
                cmdList.Add("ALTER TABLE Insurance ADD SortIndex int");
                cmdList.Add(String.Format("update Insurance set bname='{0}', subInsurerName='{1}' WHERE ID=1052", "سلامت - همگانی", "همگانی"));
                // Sets a fixed order for the listed insurer IDs. No command here sets SortIndex 4,
                // and insurers not listed keep a null SortIndex in the new column.
                cmdList.Add("UPDATE Insurance SET SortIndex=1 WHERE ID=103");
                cmdList.Add("UPDATE Insurance SET SortIndex=2 WHERE ID=104");
                cmdList.Add("UPDATE Insurance SET SortIndex=3 WHERE ID=109");
                cmdList.Add("UPDATE Insurance SET SortIndex=5 WHERE ID=1051");
                cmdList.Add("UPDATE Insurance SET SortIndex=6 WHERE ID=1057");
                cmdList.Add("UPDATE Insurance SET SortIndex=7 WHERE ID=1053");
                cmdList.Add("UPDATE Insurance SET SortIndex=8 WHERE ID=1054");
                cmdList.Add("UPDATE Insurance SET SortIndex=9 WHERE ID=1052");
                cmdList.Add("UPDATE Insurance SET SortIndex=10 WHERE ID=1055");
                cmdList.Add("UPDATE Insurance SET SortIndex=11 WHERE ID=1056");
                cmdList.Add("UPDATE tblVersion SET Version=20");
                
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
