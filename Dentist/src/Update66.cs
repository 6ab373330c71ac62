/*
 * Upgrades the database to version 66 in one batch. It keeps a copy of each prescription's PT in a
 * new OldPT column, moves prescriptions from PT 1052 to 1057, renames insurance 1052 and adds a
 * SortIndex column that orders ten InsuranceDetail rows. A failed batch or any exception shows an
 * error and returns false.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist {
    static class Update66 {
        public static bool ChangeDatabase() {
            try {
                #region General Update

                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ADD OldPT int");
                // Copied before the remap below, so OldPT keeps the value each row had before 1052
                // became 1057.
                cmdArray.Add("update Prescription set OldPT=PT");
                cmdArray.Add("update Prescription set PT=1057 WHERE PT=1052");
                // Added before the SortIndex updates, which need the column to exist.
                cmdArray.Add("ALTER TABLE InsuranceDetail ADD SortIndex int");


                cmdArray.Add(string.Format("update InsuranceDetail set bname='{0}' WHERE ID=1052", "سلامت - همگانی"));
               
                // Ten IDs get positions 1 to 10; for example, 1057, the remap target, is 5 and
                // 1052 is 8. Rows not listed keep whatever value the new column was added with.
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=1 WHERE ID=103");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=2 WHERE ID=104");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=3 WHERE ID=106");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=4 WHERE ID=1051");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=5 WHERE ID=1057");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=6 WHERE ID=1053");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=7 WHERE ID=1054");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=8 WHERE ID=1052");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=9 WHERE ID=1055");
                cmdArray.Add("UPDATE InsuranceDetail SET SortIndex=10 WHERE ID=1056");

                // There is no WHERE clause, so every row in tblVersion is set to 66.
                cmdArray.Add("UPDATE tblVersion SET Version=66");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray())) {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;                   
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
    }
}
