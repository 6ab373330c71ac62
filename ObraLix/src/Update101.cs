/*
 * Upgrades the database to version 101 by adding a CalcYear column to TbBaseVisitCost and
 * TbKValueAdv, marking the existing rows as year 1400, and adding 1401 copies with new amounts.
 * The existing rows are read at once through ExecuteQuery and edited only in memory, to build the
 * INSERT text. Every write, including the schema changes and the version row, is queued in one
 * list and sent in a single ExecuteNonQuery call at the end. A failed read or batch shows a
 * numbered message and returns false, and an exception is logged to file first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DordeRa;
using System.Data.OleDb;
using Ionic.Zip;
using BralaTix;


namespace ObraLix
{
    /// <summary>
    /// Holds the single upgrade step to version 101. ChangeDatabase is the entry point, and
    /// InsertIntoTbKValueAdv only builds statement text for it.
    /// </summary>
    static class Update101
    {
        /// <summary>
        /// Returns true only when the final batch call reports success. Until that call, the method
        /// only reads, so an early return writes nothing.
        /// </summary>
        public static bool ChangeDatabase()
        {
            // Indexing a row beyond what a query returned throws here and ends in the catch block
            // below, before any write is sent.
            try
            {

                // Statements go into the batch in list order, so each ALTER must stay ahead of the
                // UPDATE and INSERT statements that name its new column.
                List<string> cmdList = new List<string>();
                // These schema commands are only queued. The SELECT below runs first, against the
                // table without CalcYear, so the copied rows never read that column.
                cmdList.Add("ALTER TABLE TbBaseVisitCost ADD CalcYear Long");
                // Runs in the batch before the new inserts, so only the existing rows are marked
                // 1400. The copies get 1401 explicitly.
                cmdList.Add("UPDATE TbBaseVisitCost SET CalcYear=1400");

                // ارزش ویزیت :
                DataTable dataTable = new DataTable();
                // Only rows with EPresc=1 are copied as the template for the 1401 tariffs. The row
                // indexes below assume at least 57 such rows in ID order.
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from TbBaseVisitCost where EPresc=1 order by ID", out dataTable))
                {
                    // The same error number is used for a failed read and for a failed batch, so
                    // the message alone does not tell which step failed.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    // Nothing in cmdList has been sent yet, so returning here leaves both tables
                    // and the version row as they were.
                    return false;
                }
                // The copies get new IDs 115, 116, and so on, in read order, so the existing rows
                // must not already use these IDs.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // This only changes the in-memory DataRow, because the DataTable is never
                    // saved back. For example, the first row read becomes 115 and the 57th becomes
                    // 171.
                    dataTable.Rows[i]["ID"] = 115 + i;
                }
                // The shares always add up to TotalCost, for example 163100 + 69900 = 233000.
                dataTable.Rows[0]["TotalCost"] = 233000;
                // Each split in rows 0 to 2, 5, 6, 9, 10, 13, 15, 17, 19 and 20 is 70 percent
                // insurer and 30 percent patient, for example 233000 × 0.7 = 163100.
                dataTable.Rows[0]["InsShare"] = 163100;
                dataTable.Rows[0]["PatientShare"] = 69900;
                dataTable.Rows[1]["TotalCost"] = 290000;
                dataTable.Rows[1]["InsShare"] = 203000;
                dataTable.Rows[1]["PatientShare"] = 87000;
                dataTable.Rows[2]["TotalCost"] = 348000;
                dataTable.Rows[2]["InsShare"] = 243600;
                dataTable.Rows[2]["PatientShare"] = 104400;
                dataTable.Rows[5]["TotalCost"] = 352000;
                dataTable.Rows[5]["InsShare"] = 246400;
                dataTable.Rows[5]["PatientShare"] = 105600;
                dataTable.Rows[6]["TotalCost"] = 422000;
                dataTable.Rows[6]["InsShare"] = 295400;
                dataTable.Rows[6]["PatientShare"] = 126600;
                dataTable.Rows[9]["TotalCost"] = 352000;
                dataTable.Rows[9]["InsShare"] = 246400;
                dataTable.Rows[9]["PatientShare"] = 105600;
                dataTable.Rows[10]["TotalCost"] = 422000;
                dataTable.Rows[10]["InsShare"] = 295400;
                dataTable.Rows[10]["PatientShare"] = 126600;
                dataTable.Rows[13]["TotalCost"] = 368000;
                dataTable.Rows[13]["InsShare"] = 257600;
                dataTable.Rows[13]["PatientShare"] = 110400;
                dataTable.Rows[15]["TotalCost"] = 438000;
                dataTable.Rows[15]["InsShare"] = 306600;
                dataTable.Rows[15]["PatientShare"] = 131400;
                dataTable.Rows[17]["TotalCost"] = 438000;
                dataTable.Rows[17]["InsShare"] = 306600;
                dataTable.Rows[17]["PatientShare"] = 131400;
                // Rows 19 and 20 keep the 70/30 split at lower totals, 199000 × 0.7 = 139300 and
                // 162000 × 0.7 = 113400.
                dataTable.Rows[19]["TotalCost"] = 199000;
                dataTable.Rows[19]["InsShare"] = 139300;
                dataTable.Rows[19]["PatientShare"] = 59700;
                dataTable.Rows[20]["TotalCost"] = 162000;
                dataTable.Rows[20]["InsShare"] = 113400;
                dataTable.Rows[20]["PatientShare"] = 48600;
                // Rows 3, 4, 7, 8, 11, 12, 14, 16 and 18 have a higher insurer share with the same
                // patient share as a neighbouring row, for example 406000 + 87000 = 493000.
                dataTable.Rows[3]["TotalCost"] = 493000;
                // The patient share 87000 matches row 1, and 104400 in row 4 matches row 2.
                dataTable.Rows[3]["InsShare"] = 406000;
                dataTable.Rows[3]["PatientShare"] = 87000;
                dataTable.Rows[4]["TotalCost"] = 591600;
                dataTable.Rows[4]["InsShare"] = 487200;
                dataTable.Rows[4]["PatientShare"] = 104400;
                dataTable.Rows[7]["TotalCost"] = 598400;
                dataTable.Rows[7]["InsShare"] = 492800;
                dataTable.Rows[7]["PatientShare"] = 105600;
                dataTable.Rows[8]["TotalCost"] = 717400;
                dataTable.Rows[8]["InsShare"] = 590800;
                dataTable.Rows[8]["PatientShare"] = 126600;
                dataTable.Rows[11]["TotalCost"] = 598400;
                dataTable.Rows[11]["InsShare"] = 492800;
                dataTable.Rows[11]["PatientShare"] = 105600;
                dataTable.Rows[12]["TotalCost"] = 717400;
                dataTable.Rows[12]["InsShare"] = 590800;
                dataTable.Rows[12]["PatientShare"] = 126600;
                dataTable.Rows[14]["TotalCost"] = 625600;
                dataTable.Rows[14]["InsShare"] = 515200;
                dataTable.Rows[14]["PatientShare"] = 110400;
                dataTable.Rows[16]["TotalCost"] = 744600;
                dataTable.Rows[16]["InsShare"] = 613200;
                dataTable.Rows[16]["PatientShare"] = 131400;
                dataTable.Rows[18]["TotalCost"] = 744600;
                dataTable.Rows[18]["InsShare"] = 613200;
                dataTable.Rows[18]["PatientShare"] = 131400;
                // From index 33 on, the insurer share repeats the lower rows' values and the
                // patient pays the rest, for example 163100 + 526900 = 690000.
                dataTable.Rows[33]["TotalCost"] = 690000;
                // Row 33 pairs with row 0: the insurer still pays 163100, and the patient pays the
                // rest of the higher total.
                dataTable.Rows[33]["InsShare"] = 163100;
                dataTable.Rows[33]["PatientShare"] = 526900;
                dataTable.Rows[34]["TotalCost"] = 1040000;
                dataTable.Rows[34]["InsShare"] = 203000;
                dataTable.Rows[34]["PatientShare"] = 837000;
                dataTable.Rows[35]["TotalCost"] = 1250000;
                dataTable.Rows[35]["InsShare"] = 243600;
                dataTable.Rows[35]["PatientShare"] = 1006400;
                dataTable.Rows[36]["TotalCost"] = 1320000;
                dataTable.Rows[36]["InsShare"] = 246400;
                dataTable.Rows[36]["PatientShare"] = 1073600;
                dataTable.Rows[37]["TotalCost"] = 1580000;
                dataTable.Rows[37]["InsShare"] = 295400;
                dataTable.Rows[37]["PatientShare"] = 1284600;
                dataTable.Rows[38]["TotalCost"] = 1320000;
                dataTable.Rows[38]["InsShare"] = 246400;
                dataTable.Rows[38]["PatientShare"] = 1073600;
                dataTable.Rows[39]["TotalCost"] = 1580000;
                dataTable.Rows[39]["InsShare"] = 295400;
                dataTable.Rows[39]["PatientShare"] = 1284600;
                dataTable.Rows[40]["TotalCost"] = 1380000;
                dataTable.Rows[40]["InsShare"] = 257600;
                dataTable.Rows[40]["PatientShare"] = 1122400;
                dataTable.Rows[41]["TotalCost"] = 1570000;
                dataTable.Rows[41]["InsShare"] = 306600;
                dataTable.Rows[41]["PatientShare"] = 1263400;
                dataTable.Rows[42]["TotalCost"] = 1570000;
                dataTable.Rows[42]["InsShare"] = 306600;
                dataTable.Rows[42]["PatientShare"] = 1263400;
                dataTable.Rows[43]["TotalCost"] = 560000;
                dataTable.Rows[43]["InsShare"] = 139300;
                dataTable.Rows[43]["PatientShare"] = 420700;
                dataTable.Rows[44]["TotalCost"] = 480000;
                dataTable.Rows[44]["InsShare"] = 113400;
                dataTable.Rows[44]["PatientShare"] = 366600;
                dataTable.Rows[45]["TotalCost"] = 480000;
                // Rows 45 to 56 reuse the insurer shares of rows 33 to 44 with lower totals, for
                // example 480000 − 163100 = 316900.
                dataTable.Rows[45]["InsShare"] = 163100;
                dataTable.Rows[45]["PatientShare"] = 316900;
                dataTable.Rows[46]["TotalCost"] = 810000;
                dataTable.Rows[46]["InsShare"] = 203000;
                dataTable.Rows[46]["PatientShare"] = 607000;
                dataTable.Rows[47]["TotalCost"] = 970000;
                dataTable.Rows[47]["InsShare"] = 243600;
                dataTable.Rows[47]["PatientShare"] = 726400;
                dataTable.Rows[48]["TotalCost"] = 980000;
                dataTable.Rows[48]["InsShare"] = 246400;
                dataTable.Rows[48]["PatientShare"] = 733600;
                dataTable.Rows[49]["TotalCost"] = 1170000;
                dataTable.Rows[49]["InsShare"] = 295400;
                dataTable.Rows[49]["PatientShare"] = 874600;
                dataTable.Rows[50]["TotalCost"] = 980000;
                dataTable.Rows[50]["InsShare"] = 246400;
                dataTable.Rows[50]["PatientShare"] = 733600;
                dataTable.Rows[51]["TotalCost"] = 1170000;
                dataTable.Rows[51]["InsShare"] = 295400;
                dataTable.Rows[51]["PatientShare"] = 874600;
                dataTable.Rows[52]["TotalCost"] = 1030000;
                dataTable.Rows[52]["InsShare"] = 257600;
                dataTable.Rows[52]["PatientShare"] = 772400;
                dataTable.Rows[53]["TotalCost"] = 1220000;
                dataTable.Rows[53]["InsShare"] = 306600;
                dataTable.Rows[53]["PatientShare"] = 913400;
                dataTable.Rows[54]["TotalCost"] = 1220000;
                dataTable.Rows[54]["InsShare"] = 306600;
                dataTable.Rows[54]["PatientShare"] = 913400;
                dataTable.Rows[55]["TotalCost"] = 410000;
                dataTable.Rows[55]["InsShare"] = 139300;
                dataTable.Rows[55]["PatientShare"] = 270700;
                dataTable.Rows[56]["TotalCost"] = 310000;
                dataTable.Rows[56]["InsShare"] = 113400;
                dataTable.Rows[56]["PatientShare"] = 196600;

                // Rows not set above, such as indexes 21 to 32, are copied with their 1400 amounts
                // unchanged.
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Rows past index 56, if any, are also copied with their amounts unchanged.
                    // Values go into the text through ToString, and the two comment columns go
                    // inside quotes as they were read. Only TotalCostMilitaryPrivate turns an
                    // empty value into SQL null. Any other column with no value would leave an
                    // empty slot in the statement.
                    string query = string.Format(
@"INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment, TotalCostMilitaryPrivate, CalcYear) 
                        VALUES ({0}, {1}, {2}, {3}, {4}, {5}, 
                        {6}, {7}, {8}, '{9}', '{10}', {11}, {12})",
                        dr["ID"].ToString(),
                        dr["PriceTypeCode"].ToString(),
                        dr["BaseDegreeCode"].ToString(),
                        dr["K2"].ToString(),
                        dr["Under7Year"].ToString(),
                        dr["EPresc"].ToString(),
                        dr["TotalCost"].ToString(),
                        dr["InsShare"].ToString(),
                        dr["PatientShare"].ToString(),
                        dr["PriceTypeComment"].ToString(),
                        dr["BaseDegreeComment"].ToString(),
                        dr["TotalCostMilitaryPrivate"].ToString()==""? "null":dr["TotalCostMilitaryPrivate"].ToString(),
                        1401
                        );
                    // This INSERT is queued after UPDATE ... CalcYear=1400, so the copies keep the
                    // 1401 written in their own statement.
                    cmdList.Add(query);
                }
                // ارزش K:
                cmdList.Add("ALTER TABLE TbKValueAdv ADD CalcYear Long");
                // Marks only the rows that exist before this batch, because the copies below are
                // inserted after it.
                cmdList.Add("UPDATE TbKValueAdv SET CalcYear=1400");
                // ExecuteQuery assigns its out parameter anyway. The fresh table keeps the K-value
                // rows apart from the visit-cost rows read above.
                dataTable = new DataTable();
                // Copies every K-value row, not only one price type. Indexes up to 17 are used, so
                // at least 18 rows are needed.
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv order by ID", out dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // Copies are numbered from 19 upward in read order.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // With 18 rows read, the copies take IDs 19 to 36, which sit right below the
                    // fixed IDs 37 to 44 added later.
                    dataTable.Rows[i]["ID"] = 19 + i;
                }
                // -1 is written unchanged into InsShare and PatientShare, the same value the
                // helper below uses for rows without a split.
                dataTable.Rows[0]["TotalCost"] = 149000;
                // Rows 0 and 9 get the same new total, 149000, and both drop their split to -1.
                dataTable.Rows[0]["InsShare"] = -1;
                dataTable.Rows[0]["PatientShare"] = -1;
                // For this row the insurer share is the whole TotalCost, 221300.
                dataTable.Rows[1]["TotalCost"] = 221300;
                // Only InsShare is set for this row, so its PatientShare is the value read from
                // the 1400 row.
                dataTable.Rows[1]["InsShare"] = 221300;
                // Rows 5, 14, 3, 7, 12, 16, 4, 8, 13 and 17 change only TotalCost and keep both
                // shares as read. Rows 2, 6, 11 and 15 are copied with nothing changed.
                dataTable.Rows[5]["TotalCost"] = 218000;
                dataTable.Rows[9]["TotalCost"] = 149000;
                dataTable.Rows[9]["InsShare"] = -1;
                dataTable.Rows[9]["PatientShare"] = -1;
                dataTable.Rows[10]["TotalCost"] = 221300;
                dataTable.Rows[10]["InsShare"] = 221300;
                dataTable.Rows[14]["TotalCost"] = 235000;
                // Each assignment touches a different row, so their order here does not matter.
                dataTable.Rows[3]["TotalCost"] = 581000;
                dataTable.Rows[7]["TotalCost"] = 1504000;
                dataTable.Rows[12]["TotalCost"] = 327000;
                dataTable.Rows[16]["TotalCost"] = 940000;
                dataTable.Rows[4]["TotalCost"] = 581000;
                dataTable.Rows[8]["TotalCost"] = 1278000;
                dataTable.Rows[13]["TotalCost"] = 327000;
                dataTable.Rows[17]["TotalCost"] = 799000;
                foreach (DataRow dr in dataTable.Rows)
                {
                    // This builds the same column list as InsertIntoTbKValueAdv, but takes
                    // KTypeCode, K2 and the shares from the row that was read.
                    string query = string.Format(
@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear) 
                        VALUES ({0}, {1}, {2}, {3}, 
                        {4}, {5}, {6}, '{7}', '{8}', {9})",
                        dr["ID"].ToString(),
                        dr["PriceTypeCode"].ToString(),
                        dr["KTypeCode"].ToString(),
                        dr["K2"].ToString(),
                        dr["TotalCost"].ToString(),
                        dr["InsShare"].ToString(),
                        dr["PatientShare"].ToString(),
                        dr["PriceTypeComment"].ToString(),
                        dr["KTypeComment"].ToString(),
                        1401
                        );
                    // This is queued after UPDATE TbKValueAdv SET CalcYear=1400, so the copies
                    // keep 1401.
                    cmdList.Add(query);
                }
                // Explicit IDs 37 to 44 follow the copied IDs starting at 19, so they assume the
                // copy made at most 18 rows.
                cmdList.Add(InsertIntoTbKValueAdv(37, 0, 179000, "دولتی", 1400));
                // The 1400 rows are inserted after the year-marking UPDATE, so they carry 1400 in
                // their own statement. The four price type codes 0 to 3 each get one row per year.
                cmdList.Add(InsertIntoTbKValueAdv(38, 1, 284000, "عمومی", 1400));
                cmdList.Add(InsertIntoTbKValueAdv(39, 2, 644000, "خصوصی", 1400));
                cmdList.Add(InsertIntoTbKValueAdv(40, 3, 331000, "خیریه", 1400));
                // This is the 1401 set for the same four price types. Code 1 keeps 284000 in both
                // years, and the other three rise.
                cmdList.Add(InsertIntoTbKValueAdv(41, 0, 235000, "دولتی", 1401));
                cmdList.Add(InsertIntoTbKValueAdv(42, 1, 284000, "عمومی", 1401));
                cmdList.Add(InsertIntoTbKValueAdv(43, 2, 902000, "خصوصی", 1401));
                cmdList.Add(InsertIntoTbKValueAdv(44, 3, 767000, "خیریه", 1401));

                // Queued last, after both tables' schema and data changes.
                cmdList.Add("UPDATE tblVersion SET Version=101");
                // The whole list goes in one call in queue order. A failure here is reported the
                // same way as a failed read.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // Reached only after the batch call has returned true, so tblVersion now reads
                // 101.
                return true;
            }
            catch (Exception ex)
            {
                // An exception is saved to file before the message, and its number 578 tells it
                // apart from the 577 failures above.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }

        /// <summary>
        /// Builds one TbKValueAdv row with KTypeCode 5 and -1 for K2 and both shares. The comment
        /// is placed inside quotes without escaping, so it must not contain an apostrophe.
        /// </summary>
        private static string InsertIntoTbKValueAdv(int id, int priceTypeCode, int totalCost, string priceTypeComment, int calcYear)
        {
            // The four fixed values fill KTypeCode with 5, and K2, InsShare and PatientShare with
            // -1. Only the ID, price type, total, comment and year come from the arguments.
            string query = string.Format(
@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear) 
                        VALUES ({0}, {1}, {2}, {3}, 
                        {4}, {5}, {6}, '{7}', '{8}', {9})",
                        id,
                        priceTypeCode,
                        5,
                        -1,
                        totalCost,
                        -1,
                        -1,
                        priceTypeComment,
                        "فنی پاراکلینیک8-9",
                        calcYear
                        );
            // The statement is only returned, and the caller decides where it goes in the batch.
            return query;
        }
    }
}
