/*
 * Upgrades the database to version 65 by inserting thirty-two servicedetail2 rows, one for each
 * pairing of a number from 1 to 8 with one of four labels, then setting the version, all in one
 * batch to Database.NonQuery. New sids start at the value MaxField returns and rise by one per
 * row. Returns false after an error message if the batch fails or anything throws.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist {
    static class Update65 {
        public static bool ChangeDatabase() {
            try {
                #region General Update

                List<string> cmdArray = new List<string>();
                
                // MaxField returns the current maximum sid plus one, so newSID starts at an unused
                // sid and is incremented after each use.
                int newSID = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // Indexed by i - 1, so the outer loop's 1 to 4 maps onto elements 0 to 3.
                string[] tooth = { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
                for (int i = 1; i <= 4; i++)
                {
                    for (int j = 1; j <= 8; j++)
                    {
                        // For i = 2 and j = 3 the name is the fixed prefix, then "3", a space and
                        // tooth[1].
                        string sname = "پری اپیکال یابایت وینگ " + j.ToString() + " " + tooth[i - 1];
                        // Post-increment passes the current sid and then advances it, so the 32
                        // rows get newSID through newSID + 31.
                        AddToServiceDetail(ref cmdArray, newSID++, sname);                        
                    }
                }


                cmdArray.Add("UPDATE tblVersion SET Version=65 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray())) {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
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

        /// <summary>
        /// Every column except sid and sname takes a fixed value; sname is placed inside single
        /// quotes as given.
        /// </summary>
        private static void AddToServiceDetail(ref List<string> cmdArray, int sid, string sname)
        {
            cmdArray.Add(string.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier,fk_groupprice) values(
                {0},1,'700065','{1}',103,
                0,0,0,0,0,
                1,0,0,0,0,
                0,'',0,0,1030)", sid, sname));                    
        }
    }
}
