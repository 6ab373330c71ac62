/*
 * Upgrades the database to version 114. It adds a CalcYear column to TbKValueAdv, sets existing
 * rows to 1400, inserts thirty rows set to 1401 and updates the version, all sent as one batch to
 * Database.NonQuery. ChangeDatabase builds the command list, and AddToTbKValueAdv appends the
 * inserts, each built by GetCommandTextForServiceDetail. After the batch succeeds, it reloads
 * system parameters and recalculates Year1401 prices for two insurer modes, showing a refresh
 * dialog if either asks for one.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using Dentist.UpdatePrice;

namespace Dentist {
    static class Update114 {
        /// <summary>
        /// Returns false, after showing an error, when the batch fails or anything throws before
        /// the price step; once the batch has run it returns true, even if the price step fails.
        /// </summary>
        public static bool ChangeDatabase() {
            try {
                #region General Update

                // Commands run in list order, so the ALTER must come before every statement that
                // names CalcYear.
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE TbKValueAdv ADD CalcYear Long");
                // Runs before the inserts, so only rows that already existed get 1400; the new
                // rows carry 1401 in their own INSERT text.
                cmdArray.Add("UPDATE TbKValueAdv SET CalcYear=1400");

                //Insert Data To Normal Table
                AddToTbKValueAdv(ref cmdArray);

                // The version bump is the last command in the same batch as the schema and data
                // changes.
                cmdArray.Add("UPDATE tblVersion SET Version=114");

                // When the batch reports failure the method stops here, so parameters and prices
                // are left untouched.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray())) {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;                   
                }

                //Refresh Parameters
                try {
                    // Called only after a successful batch, and ahead of both price updates.
                    Parameters.ReloadSystemParameters();

                    // The two updates are separate statements rather than one || expression, so
                    // the second always runs even when the first returns true; each result says
                    // whether a refresh is needed.
                    bool needRefresh1 = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(UpdatePrice.EnterModeOfPriceForm.OtherInsurer, UpdatePrice.DefaultTabForPriceForm.OtherInsurer, UpdatePrice.CalculateYear.Year1401, false, true);
                    bool needRefresh2 = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(UpdatePrice.EnterModeOfPriceForm.Niroo, UpdatePrice.DefaultTabForPriceForm.Niroo, UpdatePrice.CalculateYear.Year1401, false, true);

                    // A single refresh dialog is shown when either mode, or both, reported a need.
                    if (needRefresh1 || needRefresh2) {
                        UpdateYearPrice.ShowRefreshPrice(CalculateYear.Year1401);
                    }
                } catch (Exception ex) {
                    // The error is logged and shown, but control still reaches return true because
                    // the batch has already run.
                    Error.SaveToFile(ex, "Error 840");
                    ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                }

                return true;
                #endregion
            }
            catch (Exception ex) {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends thirty inserts with IDs 31 to 60 in order. Each kTypeCode from 1 to 7 gets one
        /// row per priceTypeCode 0 to 3. kTypeCode 1 and 3 each get an extra priceTypeCode 0 row
        /// with K2 1, so 7 × 4 + 2 = 30.
        /// </summary>
        private static void AddToTbKValueAdv(ref List<string> cmdArray)
        {
            // In this row insShare plus patientShare equals totalCost: 104300 + 44700 = 149000.
            // The K2 1 row after it instead has insShare equal to totalCost (117000) and
            // patientShare -1.
            cmdArray.Add(GetCommandTextForServiceDetail(31, 0, 1, 0, 149000, 104300, 44700, "دولتی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(32, 0, 1, 1, 117000, 117000, -1, "دولتی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(33, 1, 1, -1, 581000, -1, -1, "عمومی", "حرفه ای"));            
            cmdArray.Add(GetCommandTextForServiceDetail(34, 2, 1, -1, 581000, -1, -1, "خصوصی", "حرفه ای"));            
            cmdArray.Add(GetCommandTextForServiceDetail(35, 3, 1, -1, 581000, -1, -1, "خیریه", "حرفه ای"));            
            cmdArray.Add(GetCommandTextForServiceDetail(36, 0, 2, -1, 218000, -1, -1, "دولتی", "فنی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(37, 1, 2, -1, 475000, -1, -1, "عمومی", "فنی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(38, 2, 2, -1, 1504000, -1, -1, "خصوصی", "فنی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(39, 3, 2, -1, 1278000, -1, -1, "خیریه", "فنی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(40, 0, 3, 0, 149000, 104300, 44700, "دولتی", "حرفه ای پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(41, 0, 3, 1, 117000, 117000, -1, "دولتی", "حرفه ای پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(42, 1, 3, -1, 327000, -1, -1, "عمومی", "حرفه ای پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(43, 2, 3, -1, 327000, -1, -1, "خصوصی", "حرفه ای پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(44, 3, 3, -1, 327000, -1, -1, "خیریه", "حرفه ای پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(45, 0, 4, -1, 235000, -1, -1, "دولتی", "فنی پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(46, 1, 4, -1, 375000, -1, -1, "عمومی", "فنی پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(47, 2, 4, -1, 940000, -1, -1, "خصوصی", "فنی پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(48, 3, 4, -1, 799000, -1, -1, "خیریه", "فنی پاراکلینیک"));            
            cmdArray.Add(GetCommandTextForServiceDetail(49, 0, 5, -1, 362000, -1, -1, "دولتی", "حرفه ای دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(50, 1, 5, -1, 362000, -1, -1, "عمومی", "حرفه ای دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(51, 2, 5, -1, 362000, -1, -1, "خصوصی", "حرفه ای دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(52, 3, 5, -1, 362000, -1, -1, "خیریه", "حرفه ای دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(53, 0, 6, -1, 235000, -1, -1, "دولتی", "فنی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(54, 1, 6, -1, 458000, -1, -1, "عمومی", "فنی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(55, 2, 6, -1, 637000, -1, -1, "خصوصی", "فنی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(56, 3, 6, -1, 541000, -1, -1, "خیریه", "فنی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(57, 0, 7, -1, 272000, -1, -1, "دولتی", "موادولوازم مصرفی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(58, 1, 7, -1, 272000, -1, -1, "عمومی", "موادولوازم مصرفی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(59, 2, 7, -1, 272000, -1, -1, "خصوصی", "موادولوازم مصرفی دندانپزشکی"));            
            cmdArray.Add(GetCommandTextForServiceDetail(60, 3, 7, -1, 272000, -1, -1, "خیریه", "موادولوازم مصرفی دندانپزشکی"));
        }

        /// <summary>
        /// Numbers go in unquoted and both comments go inside single quotes as given, so a comment
        /// must not contain an apostrophe; CalcYear is always 1401. For example, (31, 0, 1, 0,
        /// 149000, 104300, 44700, ...) yields VALUES (31, 0, 1, 0, 149000, 104300, 44700, '…', '…',
        /// 1401).
        /// </summary>
        private static string GetCommandTextForServiceDetail(int id, int priceTypeCode, int kTypeCode, int k2, int totalCost, int insShare, int patientShare, string priceTypeComment, string kTypeComment) {
            return string.Format(@"INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment,CalcYear)
                VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6},  '{7}', '{8}', 1401)",
                                                  id,priceTypeCode,kTypeCode,k2,totalCost,insShare,patientShare,priceTypeComment,kTypeComment);
        }

    }
}
