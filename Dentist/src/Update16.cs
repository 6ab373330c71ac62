/*
 * Migrates the database to version 16 by changing one ServiceDetail2 K value and then bumping
 * tblVersion; both statements go to Database.NonQuery in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update16
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commandText = new List<string>();

                // The LIKE pattern has no wildcard characters, so it matches only scode equal to
                // 304001, and only within insurance type 104.
                commandText.Add("update ServiceDetail2 set k=58 where scode like '304001' and insurancetype=104");
                
                commandText.Add("UPDATE tblVersion SET Version=16 WHERE ID=1");

                // A failed call shows message 389; an exception is logged and shown as 390.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, commandText.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 389", ParizMessageIcon.Error,
                           "Error 389");

                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 390");
                ParizMessage.ShowOkMessage("خطای شماره 390", ParizMessageIcon.Error
                        , "Error 390");
                return false;
            }
        }
    }
}
