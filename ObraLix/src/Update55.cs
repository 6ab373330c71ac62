/*
 * Creates the TbKValue table, keyed on a 100-character text KType with an int KValue, and sets
 * version 55 in one ExecuteNonQuery batch. Failures show a numbered error and return false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update55
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // The primary key makes each KType unique, so a second row with the same KType is
                // rejected. The table is left empty here.
                cmdList.Add(@"CREATE TABLE TbKValue(KType TEXT(100) CONSTRAINT ServiceGroupCodeConstraint PRIMARY KEY,
                    KValue INT)");
                cmdList.Add("UPDATE tblVersion SET Version=55");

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
