/*
 * Moves the database to version 38. It creates the TbKValueAdv table and fills it with 18 rows of
 * fixed costs. Each row pairs a PriceTypeCode from 0 to 3 with a KTypeCode from 1 to 4, and each
 * code carries a matching text comment. The CREATE, the inserts and the version stamp go through
 * one NonQuery call. Only after that call succeeds does the method reload center data and swap
 * KValue.CalcMethod between Public and Private. Failures return false after error 577, or after
 * logging error 128 for exceptions.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update38
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                // Column types follow Access SQL, for example SHORT and TEXT(50). Every column is
                // NOT NULL, so each insert below supplies all nine values, using -1 where a figure
                // is not given.
                sqls.Add(@"CREATE TABLE TbKValueAdv(
                    ID INT NOT NULL PRIMARY KEY,
                    PriceTypeCode SHORT NOT NULL,
                    KTypeCode SHORT NOT NULL,
                    K2 SHORT NOT NULL,
                    TotalCost INT NOT NULL,
                    InsShare INT NOT NULL,
                    PatientShare INT NOT NULL,
                    PriceTypeComment TEXT(50) NOT NULL,
                    KTypeComment TEXT(50) NOT NULL)");
                // For PriceTypeCode 0 with KTypeCode 1 there are two rows, told apart by K2 0 and
                // K2 1. Only these rows fill InsShare or PatientShare.
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (1, 0, 1, 0,   135900, 95100, 40800,  'دولتی', 'حرفه ای')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (2, 0, 1, 1,   95200, 95200, -1,  'دولتی', 'حرفه ای')");
                // From here, rows for PriceTypeCode 1 to 3 carry K2 -1 and only a TotalCost.
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (3, 1, 1, -1,  318000, -1, -1,  'عمومی', 'حرفه ای')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (4, 2, 1, -1,  528000, -1, -1,  'خصوصی', 'حرفه ای')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (5, 3, 1, -1,  528000, -1, -1,  'خیریه', 'حرفه ای')");
                // KTypeCode 2 rows, IDs 6 to 9, have no K2 split even for PriceTypeCode 0.
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (6, 0, 2, -1,  168000, -1, -1,  'دولتی', 'فنی')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (7, 1, 2, -1,  365000, -1, -1,  'عمومی', 'فنی')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (8, 2, 2, -1,  1030000, -1, -1,  'خصوصی', 'فنی')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (9, 3, 2, -1,  549000, -1, -1,  'خیریه', 'فنی')");
                // KTypeCode 3, IDs 10 to 14, repeats the K2 0 and 1 split of KTypeCode 1 with the
                // same figures for PriceTypeCode 0.
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (10, 0, 3, 0,  135900, 95100, 40800,  'دولتی', 'حرفه ای پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (11, 0, 3, 1,  95200, 95200, -1,  'دولتی', 'حرفه ای پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (12, 1, 3, -1, 234000, -1, -1,  'عمومی', 'حرفه ای پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (13, 2, 3, -1, 277000, -1, -1,  'خصوصی', 'حرفه ای پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (14, 3, 3, -1, 277000, -1, -1,  'خیریه', 'حرفه ای پاراکلینیک')");
                // KTypeCode 4, IDs 15 to 18, again has K2 -1 on every row.
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (15, 0, 4, -1, 179000, -1, -1,  'دولتی', 'فنی پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (16, 1, 4, -1, 284000, -1, -1,  'عمومی', 'فنی پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (17, 2, 4, -1, 644000, -1, -1,  'خصوصی', 'فنی پاراکلینیک')");
                sqls.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (18, 3, 4, -1, 331000, -1, -1,  'خیریه', 'فنی پاراکلینیک')");

                // The IDs used above run 1 to 18. Later updates read rows back by these IDs and by
                // position, so their order matters.
                sqls.Add("UPDATE tblVersion SET Version=38");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // Center data is reloaded only after the new table exists, and the CalcMethod swap
                // follows it.
                GlobalTasks.LoadCenterData();
                // Public becomes Private and Private becomes Public; any other CalcMethod value is
                // left as it is.
                if (KValue.CalcMethod == CalcPriceType.Public)
                    KValue.CalcMethod = CalcPriceType.Private;
                else if (KValue.CalcMethod == CalcPriceType.Private)
                    KValue.CalcMethod = CalcPriceType.Public;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
