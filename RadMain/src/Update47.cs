/*
 * Copies the TbKValueAdv price rows of one CalcYear into new rows under the CalcYear written in
 * the INSERT, with revised costs, then sets the version to 47. The selected rows are edited in
 * memory by fixed position: IDs are renumbered and chosen TotalCost, InsShare and PatientShare
 * values are replaced, then every row becomes an INSERT. Only after the batch returns true does
 * the user see an information message, then the price list form, then the prescription price
 * update form, each shown modally in turn. Failures show the same 577 or 128 warnings as the other
 * updates and return false.
 */
using RadMain.Update.Price;
using System;
using System.Collections.Generic;
using System.Data;

namespace RadMain
{
    class Update47
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                DataTable dt1401 = new DataTable();
                // There is no priceTypeCode filter here, and the rows are ordered by ID so
                // positions are stable. The code below indexes up to row 21, so at least 22 rows
                // must come back or the exception path runs.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv where CalcYear=1401 order by ID",
                        out dt1401))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577",
                        BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // New IDs start at 45 and rise by one per row, so the first row gets 45 and the
                // 22nd gets 66. The source IDs are discarded, so the statements below add new rows
                // instead of replacing the source ones.
                for (int i = 0; i < dt1401.Rows.Count; i++)
                    dt1401.Rows[i]["ID"] = 45 + i;
                dt1401.Rows[0]["TotalCost"] = 201000;
                // The value -1 is written unchanged into InsShare and PatientShare. Rows 0 and 9
                // follow the same pattern, and rows 1 and 10 likewise share equal TotalCost and
                // InsShare.
                dt1401.Rows[0]["InsShare"] = -1;
                dt1401.Rows[0]["PatientShare"] = -1;
                dt1401.Rows[1]["TotalCost"] = 331700;
                dt1401.Rows[1]["InsShare"] = 331700;
                dt1401.Rows[5]["TotalCost"] = 294000;
                dt1401.Rows[9]["TotalCost"] = 201000;
                dt1401.Rows[9]["InsShare"] = -1;
                dt1401.Rows[9]["PatientShare"] = -1;
                dt1401.Rows[10]["TotalCost"] = 331700;
                dt1401.Rows[10]["InsShare"] = 331700;
                dt1401.Rows[14]["TotalCost"] = 317000;
                dt1401.Rows[18]["TotalCost"] = 317000;
                dt1401.Rows[2]["TotalCost"] = 697000;
                dt1401.Rows[6]["TotalCost"] = 665000;
                dt1401.Rows[11]["TotalCost"] = 392000;
                dt1401.Rows[15]["TotalCost"] = 525000;
                dt1401.Rows[19]["TotalCost"] = 525000;

                dt1401.Rows[3]["TotalCost"] = 697000;
                dt1401.Rows[7]["TotalCost"] = 2106000;
                dt1401.Rows[12]["TotalCost"] = 392000;
                dt1401.Rows[16]["TotalCost"] = 1316000;
                dt1401.Rows[20]["TotalCost"] = 1263000;

                dt1401.Rows[4]["TotalCost"] = 697000;
                dt1401.Rows[8]["TotalCost"] = 1790000;
                dt1401.Rows[13]["TotalCost"] = 392000;
                dt1401.Rows[17]["TotalCost"] = 1119000;
                dt1401.Rows[21]["TotalCost"] = 1074000;

                foreach (DataRow dr in dt1401.Rows)
                {
                    // Every column is carried over from the source row except ID and CalcYear,
                    // which take the new values. Comment texts have apostrophes doubled. An empty
                    // TotalCostNirooPrivatePhy, as DBNull gives from ToString, is written as SQL
                    // null instead of an empty literal.
                    string CMDinsert = string.Format(@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear, TotalCostNirooPrivatePhy) 
                        VALUES ({0}, {1}, {2}, {3}, 
                        {4}, {5}, {6}, '{7}', '{8}', {9}, {10})",
                        dr["ID"].ToString(),
                        dr["PriceTypeCode"].ToString(),
                        dr["KTypeCode"].ToString(),
                        dr["K2"].ToString(),
                        dr["TotalCost"].ToString(),
                        dr["InsShare"].ToString(),
                        dr["PatientShare"].ToString(),
                        dr["PriceTypeComment"].ToString().Replace("'", "''"),
                        dr["KTypeComment"].ToString().Replace("'", "''"),
                        1402,
                        dr["TotalCostNirooPrivatePhy"].ToString() == "" ? "null" : dr["TotalCostNirooPrivatePhy"].ToString()
                        );

                    cmdlist.Add(CMDinsert);
                }

                cmdlist.Add("UPDATE tblVersion SET Version=47");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577",
                        BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // Each ShowDialog blocks until the user closes the form, so the method returns
                // true only after both forms are dismissed.
                BralaTix.ParizMessage.ShowOkMessage("تعرفه سال 1402 اعمال شد. جهت تغییر قیمت نسخه ثبت شده می توانید از فرم تغییر تعرفه نسخ ثبت شده استفاده نمایید.",
                        BralaTix.ParizMessageIcon.Information, "تعرفه سال 1401");
                frmPriceListAdv frm1402 = new frmPriceListAdv(CalculateYear.Year1402);
                frm1402.ShowDialog();
                new frmUpdatePresPrice(CalculateYear.Year1402).ShowDialog();

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 128");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 128",
                    BralaTix.ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }

    }
}
