/*
 * Moves insurer contract codes from center columns into new Insurance2 columns, then drops those
 * center columns and the franchise columns F1, F2, F3 and komitehFranshiz. It also adds insurer
 * 201 to both insurance tables, adds Naft visit columns to Doctor and VisitGroup seeded from Tamin
 * values, and raises the version to 36. The center row is read at once and its values become
 * queued UPDATEs, after which every statement runs in one ExecuteNonQuery call.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;

namespace ObraLix
{
    // Single transaction
    internal static class Update36
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                cmdList.Add("alter table Insurance2 drop column KD");
                cmdList.Add("alter table Insurance2 drop column KJ");

                cmdList.Add($"insert into Insurance2(ID,bname,flag) values(201,'{"صنعت نفت"}',1)");
                // This row fills InsurerCode, SubInsurerName, PatientPercent and K2InsurerPercent,
                // which Update25 added to Insurance.
                cmdList.Add($"insert into Insurance(ID,bname,flag,fordoctor,InsurerCode,SubInsurerName,PatientPercent,K2InsurerPercent) values(201,'{"صنعت نفت"}',1,1,201,'{"عادی"}',0,0)");

                cmdList.Add("alter table Insurance2 add ContractCodeVisit Text(20)");
                cmdList.Add("alter table Insurance2 add ContractCodeService Text(20)");

                var query = "select * from center where id=1";
                // The row is read before the batch runs, so the drops queued below cannot affect
                // the values copied out of it. A failed read shows error 532 and returns false
                // with nothing sent.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(query, out DataRow row))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", default(ParizMessageIcon), "Error 532");
                    return false;
                }

                // A null column becomes an empty string; only insurer 104 gets a service code,
                // taken from B32, and the others get an empty one.
                UpdateContractCode(ref cmdList, 103, row.IsNull("B1") ? "" : row["B1"].ToString(), "");
                UpdateContractCode(ref cmdList, 105, row.IsNull("B2") ? "" : row["B2"].ToString(), "");
                UpdateContractCode(ref cmdList, 109, row.IsNull("komitehCode") ? "" : row["komitehCode"].ToString(), "");
                UpdateContractCode(ref cmdList, 104, row.IsNull("B3") ? "" : row["B3"].ToString(), row.IsNull("B32") ? "" : row["B32"].ToString());

                // These drops follow the contract code UPDATEs in the list, and the ADDs of
                // ContractCodeVisit and ContractCodeService come before those UPDATEs.
                cmdList.Add("alter table center drop column B1");
                cmdList.Add("alter table center drop column B2");
                cmdList.Add("alter table center drop column B3");
                cmdList.Add("alter table center drop column B32");
                cmdList.Add("alter table center drop column komitehCode");

                cmdList.Add("alter table center drop column F1");
                cmdList.Add("alter table center drop column F2");
                cmdList.Add("alter table center drop column F3");
                cmdList.Add("alter table center drop column komitehFranshiz");

                cmdList.Add("alter table Doctor add NaftVisitTotal int");
                cmdList.Add("alter table Doctor add NaftVisitFranshiz int");
                cmdList.Add("alter table VisitGroup add NaftVisitTotal int");
                cmdList.Add("alter table VisitGroup add NaftVisitFranshiz int");
                // Every Doctor and VisitGroup row starts with its Naft values equal to its Tamin
                // values.
                cmdList.Add("update Doctor set NaftVisitTotal=TaminVisitTotal, NaftVisitFranshiz=TaminVisitFranshiz");
                cmdList.Add("update VisitGroup set NaftVisitTotal=TaminVisitTotal, NaftVisitFranshiz=TaminVisitFranshiz");



                cmdList.Add("UPDATE tblVersion SET Version=36");

                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }

        private static bool UpdateContractCode(ref List<string> cmdArray, int insurerCode, string ContractCodeVisit, string ContractCodeService)
        {
            try
            {
                // Single quotes are doubled so a code such as O'1 is stored as written; a null
                // code appears as an empty string between the quotes.
                cmdArray.Add($"update insurance2 set ContractCodeVisit='{ContractCodeVisit?.Replace("'", "''")}', ContractCodeService='{ContractCodeService?.Replace("'", "''")}' where id={insurerCode}");

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }
    }
}
