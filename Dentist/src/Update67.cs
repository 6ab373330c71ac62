/*
 * Upgrades the database to version 67 by running a batch whose only command sets the version; a
 * failed batch or an exception shows an error and returns false.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist {
    static class Update67 {
        public static bool ChangeDatabase() {
            try {
                #region General Update

                List<string> cmdArray = new List<string>();

                // With no WHERE clause, every tblVersion row is set to 67.
                cmdArray.Add("UPDATE tblVersion SET Version=67");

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
