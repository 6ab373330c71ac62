/*
 * Moves the database to version 90 by dropping a fixed list of price, flag and K columns from
 * serviceDetail2, but only the ones the table still has. It reads the table schema with an empty
 * query and checks each name against the returned columns. The needed DROP statements and the
 * version bump are then sent in one NonQuery batch.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Dentist
{
    static class Update90
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The condition 1=2 is never true, so no rows come back. The DataTable still
                // receives the table's columns, which is all the check below needs.
                string select = @"select * from serviceDetail2 where 1=2";
                DataTable dtb = new DataTable();
                if (!BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, select, out dtb))
                {
                    // A failed schema read is reported as error 333, and nothing is dropped.
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 333", BralaTix.ParizMessageIcon.Error, "Error 333");
                    return false;
                }
                string[] dropColArray = new string[] { "K", "basedOnK", "pricePublic97", "priceSpecial97", "pricePrivate97", "pricePrivateSpecial97", "flag97",
                    "priceCharityPublic97", "priceCharitySpecial97", "pricePrivate97Day", "pricePrivateSpecial97Day", "pricePublic97Day", "priceSpecial97Day",
                    "pricePublic", "priceSpecial", "sprice", "flag98"};
                foreach (string dropCol in dropColArray)
                {
                    // Columns that are already gone are skipped, so a database where some were
                    // removed still updates. If none remain, only the version bump is sent.
                    if (dtb.Columns.Contains(dropCol))
                    {
                        cmdArray.Add(string.Format("ALTER TABLE serviceDetail2 DROP COLUMN {0}", dropCol));
                    }
                }
                cmdArray.Add("UPDATE tblVersion SET Version=90");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
