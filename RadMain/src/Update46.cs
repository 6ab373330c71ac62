/*
 * Adds one insurance2 row with id 201, franshiz and flag 0, contractCode '0' and priceStatus 'd',
 * then sets the stored version to 46, running both in one NonQuery batch. A false batch result
 * shows warning 577. An exception is saved to file and shown as 128. Either failure returns false.
 */
using System;
using System.Collections.Generic;

namespace RadMain
{
    class Update46
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();


                cmdlist.Add(string.Format(@"insert into insurance2(id,bname,franshiz,flag,contractCode,priceStatus) values(201,'{0}',0,0,'0','d')",
                    "صنعت نفت"));

                cmdlist.Add("UPDATE tblVersion SET Version = 46");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577",
                        BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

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

        /// <summary>
        /// Appends one insurance INSERT to cmdArray with fordoctor 1, flag 0, InsurerCode 201 and
        /// K2InsurerPercent 100. Null text arguments become empty strings, and apostrophes are
        /// doubled, so ab'c is written as 'ab''c'. The numeric arguments go in unquoted.
        /// </summary>
        private static void InsertIntoInsuranceBox(ref List<string> cmdArray, int id, string bname,
            string subInsurerName, int patientPercent, int sortIndex, string fileName)
        {


            cmdArray.Add(string.Format(@"insert into insurance(id,bname,fordoctor,flag,InsurerCode,SubInsurerName,PatientPercent,K2InsurerPercent,SortIndex,FileName)
                    values({0},'{1}',1,0,201,'{2}',{3},100,{4},'{5}')",
                id, (bname ?? "").Replace("'", "''"),
                    (subInsurerName ?? "").Replace("'", "''"), patientPercent, sortIndex, (fileName ?? "").Replace("'", "''")));
        }

    }
}
