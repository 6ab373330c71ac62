/*
 * Moves the database to version 44. TbKValueAdv gets a CalcYear column and keeps one set of price
 * rows per year. Existing rows are marked 1400, repriced copies of them are inserted as 1401, and
 * eight rows of a fifth KTypeCode are added for both years. The existing rows are read with
 * ExecuteQuery and changed only in the in-memory DataTable, then turned into new INSERT
 * statements. InsertIntoTbKValueAdv builds the fifth-type rows, and every statement runs in one
 * NonQuery call with the version stamp last.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update44
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                sqls.Add("ALTER TABLE TbKValueAdv ADD CalcYear Long");
                // This UPDATE is queued before the inserts, so it marks only the old rows as 1400.
                // If it ran after them, the 1401 copies would be overwritten too.
                sqls.Add("UPDATE TbKValueAdv SET CalcYear=1400");
                DataTable dt = new DataTable();
                // The SELECT runs at once, while the ALTER and UPDATE above are still only queued.
                // The DataTable therefore has no CalcYear column, and the inserts below write 1401
                // as a literal.
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv order by ID", out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Ordered by ID, the 18 rows from version 38 become IDs 19 to 36, so the
                    // copies do not collide with the originals.
                    dt.Rows[i]["ID"] = 19 + i;
                }
                // Rows are picked by position, which assumes at least 18 rows in ID order. Rows[0]
                // is ID 1 and Rows[17] is ID 18.
                dt.Rows[0]["TotalCost"] = 149000;
                dt.Rows[0]["InsShare"] = -1;
                dt.Rows[0]["PatientShare"] = -1;
                dt.Rows[1]["TotalCost"] = 221300;
                dt.Rows[1]["InsShare"] = 221300;
                dt.Rows[5]["TotalCost"] = 218000;
                dt.Rows[9]["TotalCost"] = 149000;
                dt.Rows[9]["InsShare"] = -1;
                dt.Rows[9]["PatientShare"] = -1;
                dt.Rows[10]["TotalCost"] = 221300;
                dt.Rows[10]["InsShare"] = 221300;
                dt.Rows[14]["TotalCost"] = 235000;
                dt.Rows[3]["TotalCost"] = 581000;
                dt.Rows[7]["TotalCost"] = 1504000;
                dt.Rows[12]["TotalCost"] = 327000;
                // TotalCostNirooPrivatePhy is set only on rows 12 and 16, the IDs 13 and 17 that
                // version 39 filled.
                dt.Rows[12]["TotalCostNirooPrivatePhy"] = 327000;
                dt.Rows[16]["TotalCost"] = 940000;
                dt.Rows[16]["TotalCostNirooPrivatePhy"] = 940000;
                dt.Rows[4]["TotalCost"] = 581000;
                dt.Rows[8]["TotalCost"] = 1278000;
                dt.Rows[13]["TotalCost"] = 327000;
                dt.Rows[17]["TotalCost"] = 799000;
                foreach (DataRow item in dt.Rows)
                {
                    // A DBNull in TotalCostNirooPrivatePhy prints as an empty string and is
                    // written as SQL null. The two comments have apostrophes doubled so they stay
                    // inside their quotes.
                    string insertQuery = $@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear, TotalCostNirooPrivatePhy) 
                        VALUES ({item["ID"]}, {item["PriceTypeCode"]}, {item["KTypeCode"]}, {item["K2"]}, 
                        {item["TotalCost"]}, {item["InsShare"]}, {item["PatientShare"]}, '{item["PriceTypeComment"].ToString().Replace("'", "''")}', '{item["KTypeComment"].ToString().Replace("'", "''")}', {1401}, {(item["TotalCostNirooPrivatePhy"].ToString()=="" ? "null" : item["TotalCostNirooPrivatePhy"].ToString())})";
                    sqls.Add(insertQuery);
                }
                //1400
                sqls.Add(InsertIntoTbKValueAdv(37, 0, 179000, "دولتی", 1400, 0));
                // IDs 37 to 44 continue after the copies. A last argument of 0 is written as null
                // in TotalCostNirooPrivatePhy.
                sqls.Add(InsertIntoTbKValueAdv(38, 1, 284000, "عمومی", 1400, 0));
                sqls.Add(InsertIntoTbKValueAdv(39, 2, 644000, "خصوصی", 1400, 640000));
                sqls.Add(InsertIntoTbKValueAdv(40, 3, 331000, "خیریه", 1400, 0));

                //1401
                sqls.Add(InsertIntoTbKValueAdv(41, 0, 235000, "دولتی", 1401, 0));
                sqls.Add(InsertIntoTbKValueAdv(42, 1, 284000, "عمومی", 1401, 0));
                sqls.Add(InsertIntoTbKValueAdv(43, 2, 902000, "خصوصی", 1401, 902000));
                sqls.Add(InsertIntoTbKValueAdv(44, 3, 767000, "خیریه", 1401, 0));

                sqls.Add("UPDATE tblVersion SET Version=44");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }

        /// <summary>
        /// Builds an insert for KTypeCode 5 with K2, InsShare and PatientShare set to -1 and a
        /// fixed KTypeComment. A totalCostNirooPrivatePhy of 0 becomes SQL null, and any other
        /// value is written as is.
        /// </summary>
        private static string InsertIntoTbKValueAdv(int id, int priceTypeCode,
            int totalCost, string priceTypeComment, int calcYear,
            int totalCostNirooPrivatePhy)
        {
            string insertQuery = $@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear, TotalCostNirooPrivatePhy) 
                        VALUES ({id}, {priceTypeCode}, {5}, {-1}, 
                        {totalCost}, {-1}, {-1}, '{priceTypeComment}', '{"فنی پاراکلینیک8-9"}', {calcYear}, {(totalCostNirooPrivatePhy == 0 ? "null" : totalCostNirooPrivatePhy.ToString())})";
            return insertQuery;
        }
    }
}
