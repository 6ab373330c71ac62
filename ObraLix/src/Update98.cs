/*
 * Gives every ServiceDetail2 row with code 901655 a new name and sets the version to 98 in one
 * ExecuteNonQuery call. A false result shows error 577, and an exception is logged and shown as
 * error 578. Both cases return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeRa;
using System.Data.OleDb;
using Ionic.Zip;
using BralaTix;


namespace ObraLix
{
    static class Update98
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
               
                // The where clause matches on scode alone, so rows for every insurance type
                // receive the same name.
                cmdList.Add(string.Format("UPDATE servicedetail2 SET sname='{0}' where scode='901655'",
                    "به کارگيري روشها و تکنيکهاي کاردرماني شامل استفاده از يک يا چند مورد از فعاليتهاي کاردرماني براي يک جلسه حداقل 45 دقيقه اي"));
                cmdList.Add("UPDATE tblVersion SET Version=98");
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
