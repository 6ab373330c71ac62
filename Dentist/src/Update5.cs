/*
 * Moves the database to version 5. Whether the center is a clinic, read from Center.mdb, decides
 * the size of the batch. In both cases a visit service row with code 90001 is added under service
 * 51. In the non-clinic case the DCenter dc value is also stamped into the PC column of Doctor and
 * Prescription. Both cases end by recording version 5.
 */
using System;
using BralaTix;
using DordeRa;

namespace Dentist
{
    public static class Update5
    {
        public static bool ChangeDatabase()
        {
            if (!UpdateDataBase()) return false;
            return true;
        }

        private static bool UpdateDataBase()
        {
            try
            {
                // i is the number of statements and sizes the array exactly: the insert plus the
                // version for a clinic, and those two plus the two PC updates otherwise.
                int i = 0;
                // The returned value is used as the connection string for reading IsClinic.
                string centerAddress = Config.AccessConfig(System.Windows.Forms.Application.StartupPath + @"\Data\Center.mdb", "CENTER_DB_PASSWORD");

                string s = "SELECT IsClinic FROM Center";
                object o;

                if (!Database.ExecuteScalar(centerAddress, s, out o))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 817", ParizMessageIcon.Error, "Error 817");
                    return false;
                }

                // IsClinic must come back as a bool; any other type throws and is reported as
                // error 820.
                if ((bool)o)
                    i = 2; // فقط ویزیت (بدون نوبت بندی) 
                else
                    i = 4; //  ویزیت و نوبت بندی برای پزشکان دندان

                string[] sql = new string[i];
                int j = 0;

                sql[j++] = String.Format("INSERT INTO ServiceDetail(id,[name],serviceId,k,price1,price2,uflag,serviceType) VALUES('90001','{0}',51,0,0,0,0,'V')", "ويزيت دندانپزشك (گرافي)");

                if (i == 4)
                {
                    s = "SELECT dc FROM dcenter";
                    if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, s, out o))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 818", ParizMessageIcon.Error, "Error 818");
                        return false;
                    }
                    // The value is inserted without quotes, so a dc of 12 gives UPDATE Doctor SET
                    // PC=12.
                    sql[j++] = String.Format("UPDATE Doctor SET PC={0}", o);
                    sql[j++] = String.Format("UPDATE Prescription SET PC={0}", o);
                }

                sql[j++] = "UPDATE tblVersion SET Version=5 WHERE ID=1";

                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 819", ParizMessageIcon.Error, "Error 819");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 820");
                ParizMessage.ShowOkMessage("خطای شماره 820", ParizMessageIcon.Error, "Error 820");
                return false;
            }
        }
    
    }
}
