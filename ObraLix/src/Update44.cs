/*
 * Moves to version 44. It keeps the old prescription insurance types, remaps one of them, renames
 * insurer 1052 and gives eleven Insurance rows a display order. All statements go in one
 * ExecuteNonQuery call, so the order in which they are listed is the order they are sent.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update44
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Prescription ADD OldPT int");
                // This copy must run before the remap below so that OldPT keeps each row's
                // original value. A row with PT 1052 ends with OldPT 1052 and PT 1057.
                cmdList.Add("update Prescription set OldPT=PT");
                cmdList.Add("update Prescription set PT=1057 WHERE PT=1052");

                cmdList.Add("ALTER TABLE Insurance ADD SortIndex int");
                cmdList.Add("update Insurance set bname='سلامت - همگانی', subInsurerName='همگانی' WHERE ID=1052");
                // SortIndex runs from 1 to 11 over the listed ids. Insurance rows not listed keep
                // the empty value the new column starts with.
                cmdList.Add("UPDATE Insurance SET SortIndex=1 WHERE ID=103");
                cmdList.Add("UPDATE Insurance SET SortIndex=2 WHERE ID=104");
                cmdList.Add("UPDATE Insurance SET SortIndex=3 WHERE ID=109");
                cmdList.Add("UPDATE Insurance SET SortIndex=4 WHERE ID=201");
                cmdList.Add("UPDATE Insurance SET SortIndex=5 WHERE ID=1051");
                cmdList.Add("UPDATE Insurance SET SortIndex=6 WHERE ID=1057");
                cmdList.Add("UPDATE Insurance SET SortIndex=7 WHERE ID=1053");
                cmdList.Add("UPDATE Insurance SET SortIndex=8 WHERE ID=1054");
                cmdList.Add("UPDATE Insurance SET SortIndex=9 WHERE ID=1052");
                cmdList.Add("UPDATE Insurance SET SortIndex=10 WHERE ID=1055");
                cmdList.Add("UPDATE Insurance SET SortIndex=11 WHERE ID=1056");

                cmdList.Add("UPDATE tblVersion SET Version=44");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
