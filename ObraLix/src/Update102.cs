/*
 * Rewrites the 1401 visit-cost and K-value prices for price type 1 and sets the database version
 * to 102. Rows are read in ID order, new amounts are assigned by row position, and each row is
 * then turned into an UPDATE keyed by its ID. Every UPDATE and the version bump go into one list,
 * which is passed to a single ExecuteNonQuery call only after both reads have succeeded. A failed
 * read or batch shows error 577, and an exception is logged and shows error 578. Both return
 * false.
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
    static class Update102
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                // This empty table is replaced through the out parameter of ExecuteQuery.
                DataTable dataTable = new DataTable();
                // ارزش ویزیت :
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from TbBaseVisitCost where CalcYear=1401 and PriceTypeCode=1 order by ID",
                    out dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // In every row TotalCost = InsShare + PatientShare, for example 163100 + 146900 =
                // 310000.
                dataTable.Rows[0]["TotalCost"] = 310000;
                // Amounts are matched to rows by position, so the ORDER BY ID in the query decides
                // which ID gets which amount. With fewer than 12 rows, Rows[n] throws and the
                // catch reports error 578.
                dataTable.Rows[0]["InsShare"] = 163100;
                dataTable.Rows[0]["PatientShare"] = 146900;
                dataTable.Rows[1]["TotalCost"] = 510000;
                dataTable.Rows[1]["InsShare"] = 203000;
                dataTable.Rows[1]["PatientShare"] = 307000;
                dataTable.Rows[2]["TotalCost"] = 610000;
                dataTable.Rows[2]["InsShare"] = 243600;
                dataTable.Rows[2]["PatientShare"] = 366400;
                // Some rows share amounts. Rows 3 and 5 both get 610000 = 246400 + 363600.
                dataTable.Rows[3]["TotalCost"] = 610000;
                dataTable.Rows[3]["InsShare"] = 246400;
                dataTable.Rows[3]["PatientShare"] = 363600;
                dataTable.Rows[4]["TotalCost"] = 740000;
                dataTable.Rows[4]["InsShare"] = 295400;
                dataTable.Rows[4]["PatientShare"] = 444600;
                dataTable.Rows[5]["TotalCost"] = 610000;
                dataTable.Rows[5]["InsShare"] = 246400;
                dataTable.Rows[5]["PatientShare"] = 363600;
                dataTable.Rows[6]["TotalCost"] = 740000;
                dataTable.Rows[6]["InsShare"] = 295400;
                dataTable.Rows[6]["PatientShare"] = 444600;
                dataTable.Rows[7]["TotalCost"] = 650000;
                dataTable.Rows[7]["InsShare"] = 257600;
                dataTable.Rows[7]["PatientShare"] = 392400;
                // Rows 8 and 9 also total 740000 but split it as 306600 + 433400, unlike rows 4
                // and 6.
                dataTable.Rows[8]["TotalCost"] = 740000;
                dataTable.Rows[8]["InsShare"] = 306600;
                dataTable.Rows[8]["PatientShare"] = 433400;
                dataTable.Rows[9]["TotalCost"] = 740000;
                dataTable.Rows[9]["InsShare"] = 306600;
                dataTable.Rows[9]["PatientShare"] = 433400;
                // The last two rows have the smallest totals: 139300 + 130700 = 270000 and 113400
                // + 116600 = 230000.
                dataTable.Rows[10]["TotalCost"] = 270000;
                dataTable.Rows[10]["InsShare"] = 139300;
                dataTable.Rows[10]["PatientShare"] = 130700;
                dataTable.Rows[11]["TotalCost"] = 230000;
                dataTable.Rows[11]["InsShare"] = 113400;
                dataTable.Rows[11]["PatientShare"] = 116600;

                // Writes back every row read, including any beyond index 11, which keep the values
                // they were read with.
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Values are formatted into the SQL text, so they must stay plain numbers.
                    string query = string.Format("UPDATE TbBaseVisitCost SET TotalCost={0},InsShare={1},PatientShare={2} WHERE ID={3}",
                        dr["TotalCost"].ToString(),
                        dr["InsShare"].ToString(),
                        dr["PatientShare"].ToString(),
                        dr["ID"].ToString()
                        );
                    // The query is only queued here and does not run until the batch call below.
                    cmdList.Add(query);
                }

                // ارزش K:
                dataTable = new DataTable();
                // The five K-value rows for 1401 are matched by position in ID order. Only
                // TotalCost changes, and the shares stay as stored.
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv where CalcYear=1401 and priceTypeCode=1 order by ID",
                    out dataTable))
                {
                    // Returning here drops the visit-cost UPDATEs already queued, because none of
                    // them has been executed yet.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // With fewer than five rows, Rows[n] throws and the catch reports error 578.
                dataTable.Rows[0]["TotalCost"] = 581000;
                dataTable.Rows[1]["TotalCost"] = 475000;
                dataTable.Rows[2]["TotalCost"] = 327000;
                dataTable.Rows[3]["TotalCost"] = 375000;
                dataTable.Rows[4]["TotalCost"] = 375000;
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Any row past index 4 is written back with the TotalCost it was read with.
                    string query = string.Format("UPDATE TbKValueAdv SET TotalCost={0} WHERE ID={1}",
                        dr["TotalCost"].ToString(),
                        dr["ID"].ToString()
                        );
                    cmdList.Add(query);
                }
                // Queued after both tables' updates, so the bump is part of the same batch.
                cmdList.Add("UPDATE tblVersion SET Version=102");
                // A false result shows the same error 577 as a failed read and returns false.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                 return true;
            }
            catch (Exception ex)
            {
                // Besides database exceptions, this also catches result sets that are too short
                // for the fixed row indexes.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }
    }
}
