/*
 * Moves the database to version 2 with one batch of SQL statements. It first reads the
 * ServiceDetail rows of service 51 to capture a price pair. The batch then converts
 * ServiceDetail.id and PresDetail.MG to text, and renames and merges service codes in both tables
 * so that prescriptions follow their services. It also collapses services 1 to 4 into service 1,
 * assigns a service type to every ServiceDetail row, sets fixed prices for two listed code groups
 * and finally records version 2. A failed read or batch shows error 808 or 809, and exceptions are
 * logged as 810.
 */
using System;
using System.Data;
using DordeRa;
using BralaTix;


namespace Dentist
{
    public static class Update2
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
                string s = "SELECT * FROM ServiceDetail WHERE ServiceID=51";
                DataTable dt;

                if (!Database.Query(MedicalVars.dataConnectionString, s, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 808", ParizMessageIcon.Error, "Error 808");
                    return false;
                }

                // Scans the service-51 rows for the first one with both prices set. If that row's
                // price2 is above zero, the pair is kept; otherwise the loop still stops and both
                // values stay 0. For example, rows (null, null) then (1000, 200) give price1=1000
                // and price2=200, while a first complete row of (1000, 0) gives 0 and 0. The casts
                // need the columns to hold Int32 values.
                int price1 = 0, price2 = 0;
                
                foreach (DataRow dr in dt.Rows)
                {
                    if (!dr.IsNull("price1") && !dr.IsNull("price2"))
                    {
                        int p1 = (int)dr["price1"];
                        int p2 = (int)dr["price2"];

                        if (p2 <= 0) break;

                        price1 = p1;
                        price2 = p2;
                        break;
                    }
                }
                

                // The array has exactly as many slots as there are statements below (32). Adding a
                // statement without enlarging the array throws IndexOutOfRangeException, which is
                // caught as error 810.
                string[] sql = new string[32];
                int i = 0;

                // The column type changes come first, because the renames below write text codes
                // with leading zeros, such as '0070355', into id and MG.
                sql[i++] = "ALTER TABLE ServiceDetail ADD ServiceType NVARCHAR(2)";
                sql[i++] = "ALTER TABLE ServiceDetail ALTER COLUMN id NVARCHAR(10)";
                sql[i++] = "ALTER TABLE PresDetail ALTER COLUMN MG NVARCHAR(10)";
                // The index is dropped before the MG remapping, which folds several old codes into
                // one new code; for example, 10101 to 10104 all become 0070300.
                sql[i++] = "DROP INDEX PrimaryKey ON PresDetail";
                    
                // Each ServiceDetail rename is paired with the same change in PresDetail.MG, so
                // existing prescription lines still match a service row.
                sql[i++] = "UPDATE ServiceDetail SET id='0070355' WHERE id='12100'";
                sql[i++] = "UPDATE PresDetail SET MG='0070355' WHERE MG='12100'";

                sql[i++] = "UPDATE ServiceDetail SET id='0070350' WHERE id='13100'";
                sql[i++] = "UPDATE PresDetail SET MG='0070350' WHERE MG='13100'";
                    
                sql[i++] = "UPDATE ServiceDetail SET id='0070300', [name]='گرافي پري اپيكال يابايت وينگ' WHERE id='10101'";
                sql[i++] = "UPDATE PresDetail SET MG='0070300' WHERE MG='10101' OR MG='10102' OR MG='10103' OR MG='10104'";

                sql[i++] = "UPDATE ServiceDetail SET id='0170320' WHERE id='10110'";
                sql[i++] = "UPDATE PresDetail SET MG='0170320' WHERE MG='10110'";

                sql[i++] = "UPDATE ServiceDetail SET id='0070320' WHERE id='10114'";
                sql[i++] = "UPDATE PresDetail SET MG='0070320' WHERE MG='10114'";

                sql[i++] = "UPDATE ServiceDetail SET id='0070310', [name]='گرافي اكلوزال فك بالا/پايين' WHERE id='11100'";
                sql[i++] = "UPDATE PresDetail SET MG='0070310' WHERE MG='11100' OR MG='11200'";

                sql[i++] = "UPDATE ServiceDetail SET id='90000', [name]='ويزيت دندانپزشك' WHERE id='92001'";
                sql[i++] = "UPDATE PresDetail SET MG='90000' WHERE MG='92001' OR MG='92002'";
                    

                // Removes the old codes merged above from ServiceDetail. Of these, only 13200 and
                // 93001 to 93004 also have their prescription lines deleted; the prescription
                // lines of the others were remapped earlier.
                sql[i++] = "DELETE FROM ServiceDetail WHERE id='10102' OR id='10103' OR id='10104' OR id='11200' OR id='13200' OR id='92002' OR id='93001' OR id='93002' OR id='93003' OR id='93004'";
                sql[i++] = "DELETE FROM PresDetail WHERE MG='13200' OR MG='93001' OR MG='93002' OR MG='93003' OR MG='93004'";

                sql[i++] = "UPDATE Service SET [name]='گرافي' WHERE id=1";
                sql[i++] = "DELETE FROM Service WHERE id=2 OR id=3 OR id=4 OR id=52";
                // Service rows 2 to 4 are gone, so their detail rows are moved under service 1.
                sql[i++] = "UPDATE ServiceDetail SET ServiceID=1 WHERE ServiceID<=4";


                // Order matters here: every row gets 'K' first and later statements overwrite it.
                // For example, a row that had ServiceID 3 was moved to 1 above and ends as 'g'.
                sql[i++] = "UPDATE ServiceDetail SET ServiceType='K'";
                sql[i++] = "UPDATE ServiceDetail SET ServiceType='V' WHERE ServiceID=51";
                sql[i++] = "UPDATE ServiceDetail SET ServiceType='g' WHERE ServiceID=1";

                // Writes the pair found earlier to every service-51 row, so all of them share one
                // price, which is 0 and 0 when no pair was found.
                sql[i++] = String.Format("UPDATE ServiceDetail SET price1={0},price2={1} WHERE ServiceID=51", price1, price2);
                    
                // Two fixed code groups get k=0 and set prices and are tagged p1 and p2. The
                // PresDetail statements below copy the same amounts into MP and MS for
                // prescription lines with those codes.
                sql[i++] = "UPDATE ServiceDetail SET ServiceType='p1', k=0, price1=37500, price2=6375 WHERE id='22110' OR id='22120' OR id='22130' OR id='22210' OR id='22220' OR id='22230' OR id='22310' OR id='22320' OR id='22330' OR id='22410' OR id='22420' OR id='22430' OR id='23510' OR id='23520' OR id='23530' OR id='23610' OR id='23620' OR id='23630' OR id='23710' OR id='23720' OR id='23730' OR id='23810' OR id='23820' OR id='23830'";
                sql[i++] = "UPDATE ServiceDetail SET ServiceType='p2', k=0, price1=44500, price2=8455 WHERE id='22140' OR id='22150' OR id='22160' OR id='22170' OR id='22240' OR id='22250' OR id='22260' OR id='22270' OR id='22340' OR id='22350' OR id='22360' OR id='22370' OR id='22440' OR id='22450' OR id='22460' OR id='22470' OR id='23540' OR id='23550' OR id='23640' OR id='23650' OR id='23740' OR id='23750' OR id='23840' OR id='23850'";

                sql[i++] = "UPDATE PresDetail SET MP=37500, MS=6375 WHERE MG='22110' OR MG='22120' OR MG='22130' OR MG='22210' OR MG='22220' OR MG='22230' OR MG='22310' OR MG='22320' OR MG='22330' OR MG='22410' OR MG='22420' OR MG='22430' OR MG='23510' OR MG='23520' OR MG='23530' OR MG='23610' OR MG='23620' OR MG='23630' OR MG='23710' OR MG='23720' OR MG='23730' OR MG='23810' OR MG='23820' OR MG='23830'";
                sql[i++] = "UPDATE PresDetail SET MP=44500, MS=8455 WHERE MG='22140' OR MG='22150' OR MG='22160' OR MG='22170' OR MG='22240' OR MG='22250' OR MG='22260' OR MG='22270' OR MG='22340' OR MG='22350' OR MG='22360' OR MG='22370' OR MG='22440' OR MG='22450' OR MG='22460' OR MG='22470' OR MG='23540' OR MG='23550' OR MG='23640' OR MG='23650' OR MG='23740' OR MG='23750' OR MG='23840' OR MG='23850'";

                // The version row is the last statement of the batch.
                sql[i++] = "UPDATE tblVersion SET Version=2 WHERE ID=1";
                    
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 809", ParizMessageIcon.Error, "Error 809");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 810");
                ParizMessage.ShowOkMessage("خطای شماره 810", ParizMessageIcon.Error, "Error 810");
                return false;
            }
        }        
    }
}
