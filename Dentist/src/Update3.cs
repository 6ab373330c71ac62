/*
 * Moves the database to version 3 in one batch. The ServiceDetail rows of service 7 are copied as
 * new rows under service 35, with their codes re-prefixed to 61. Prescription lines for codes
 * 61101 to 61105 are pointed at 61110, and those codes are removed. The DCenter DC value is copied
 * into a new BID column before version 3 is recorded.
 */
using System;
using System.Data;
using DordeRa;
using BralaTix;

namespace Dentist
{
    public static class Update3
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
                // Holds 37 slots, and five fixed statements follow the copied rows, so at most 32
                // service-7 rows fit. More rows throw and are reported as error 814.
                string[] sql = new string[37];
                int i = 0;

                string s = "SELECT * FROM ServiceDetail WHERE ServiceID=7";
                DataTable dt;

                if (!Database.Query(MedicalVars.dataConnectionString, s, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 811", ParizMessageIcon.Error, "Error 811");
                    return false;
                }

                s = "SELECT DC FROM DCenter";
                object o;

                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, s, out o))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 812", ParizMessageIcon.Error, "Error 812");
                    return false;
                }

                // The cast requires DC to come back as text; any other type throws and is reported
                // as error 814.
                string dc = (string)o;

                foreach (DataRow dr in dt.Rows)
                {
                    string _id = (string)dr["id"];
                    string _name = (string)dr["name"];

                    // Keeps everything after the first two characters, so an id of '71110' becomes
                    // '61110'; an id shorter than two characters throws. One word in the name is
                    // replaced, then both values are quoted into the INSERT.
                    _id = "61" + _id.Substring(2);
                    _name = _name.Replace("كشيدن", "پروتز ثابت");

                    sql[i++] = String.Format("INSERT INTO ServiceDetail(id,[name],serviceId,k,price1,price2,uflag,serviceType) VALUES('{0}','{1}',35,300,0,0,0,'K')", _id.Replace("'", "''"), _name.Replace("'", "''"));
                }

                sql[i++] = "UPDATE PresDetail SET MG='61110' WHERE MG='61101' OR MG='61102' OR MG='61103' OR MG='61104' OR MG='61105'";
                sql[i++] = "DELETE FROM ServiceDetail WHERE id='61101' OR id='61102' OR id='61103' OR id='61104' OR id='61105'";

                sql[i++] = "ALTER TABLE DCenter ADD BID NVARCHAR(10)";
                // A null DC formats as an empty string, which leaves BID=''.
                sql[i++] = String.Format("UPDATE DCenter SET BID='{0}'", dc == null ? null : dc.Replace("'", "''"));

                sql[i++] = "UPDATE tblVersion SET Version=3 WHERE ID=1";

                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 813", ParizMessageIcon.Error, "Error 813");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 814");
                ParizMessage.ShowOkMessage("خطای شماره 814", ParizMessageIcon.Error, "Error 814");
                return false;
            }
        }
    }
}
