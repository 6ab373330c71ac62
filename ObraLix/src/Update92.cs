/*
 * Adds base degree code 10 as eight TbBaseVisitCost rows, IDs 115 to 122, with one pair for each
 * PriceTypeCode from 0 to 3. It also adds a matching TbBaseDegree row and records version 92. All
 * of it goes in one batch. Update93 later deletes IDs 115 to 122 but leaves the TbBaseDegree row
 * in place.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update92
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();

                // The two rows in each pair differ only in EPresc (0, then 1) and in the amounts.
                // In every row InsShare plus PatientShare equals TotalCost, e.g. 132020 + 56580 =
                // 188600. For PriceTypeCode 0 the insurance part is exactly 70 percent (188600 ×
                // 0.7 = 132020, 223100 × 0.7 = 156170).
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (115, 0, 10, -1, -1, 0, 188600, 132020, 56580 ,  'دولتی', 'عمومی با 15 سال کار بالینی')");
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (116, 0, 10, -1, -1, 1, 223100, 156170, 66930 , 'دولتی', 'عمومی با 15 سال کار بالینی')");

                // The other price types keep the same InsShare as code 0 for the same EPresc value
                // and put the rest on the patient: 249550 − 132020 = 117530.
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (117, 1, 10, -1, -1, 0, 249550, 132020, 117530, 'عمومی', 'عمومی با 15 سال کار بالینی')");
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (118, 1, 10, -1, -1, 1, 294400, 156170, 138230, 'عمومی', 'عمومی با 15 سال کار بالینی')");

                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (119, 2, 10, -1, -1, 0, 512900, 132020, 380880, 'خصوصی', 'عمومی با 15 سال کار بالینی')");
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (120, 2, 10, -1, -1, 1, 606050, 156170, 449880, 'خصوصی', 'عمومی با 15 سال کار بالینی')");

                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (121, 3, 10, -1, -1, 0, 288650, 132020, 156630, 'خیریه', 'عمومی با 15 سال کار بالینی')");
                cmdArray.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (122, 3, 10, -1, -1, 1, 340400, 156170, 184230, 'خیریه', 'عمومی با 15 سال کار بالینی')");

                // The template quotes the second and third arguments but not the first.
                // BaseDegreeCode therefore goes in as a number, while the comment and
                // TaminVisitCode go in as text. The comment text is identical to BaseDegreeComment
                // in the rows above.
                cmdArray.Add(string.Format("INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 10, "عمومی با 15 سال کار بالینی", "0000099196"));

                cmdArray.Add("UPDATE tblVersion SET Version=92");

                if (DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
            #endregion
        }
    }
}
