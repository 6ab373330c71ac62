/*
 * Migrates the database to version 17 by creating a PrinterSetting table of four integer columns,
 * seeding it with one row and bumping tblVersion. The three statements run in list order through
 * one Database.NonQuery call, so the table exists before its seed row is inserted. A failed call
 * shows message 391, and an exception is logged as 392.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update17
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commandText = new List<string>();

                // ID is the primary key, so the seed row with ID 1 can be inserted only once;
                // running the migration again would fail at the CREATE or at the insert.
                commandText.Add("CREATE TABLE PrinterSetting(ID Integer CONSTRAINT printer_setting_id_pk PRIMARY KEY,\r\n" +
                    "                    services_left int,\r\n" +
                    "                    services_top int,\r\n"+
                    "                    sum_left int,\r\n" +
                    "                    sum_top int)");
                
                // The values follow the column list pairwise: services_left 70, services_top 32,
                // sum_left 70, sum_top 100.
                commandText.Add("insert into PrinterSetting(id,services_left,services_top,sum_left,sum_top) values(1,70,32,70,100)");
                
                commandText.Add("UPDATE tblVersion SET Version=17 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, commandText.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 391", ParizMessageIcon.Error,
                           "Error 391");

                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 392");
                ParizMessage.ShowOkMessage("خطای شماره 392", ParizMessageIcon.Error
                        , "Error 392");
                return false;
            }
        }
    }
}
