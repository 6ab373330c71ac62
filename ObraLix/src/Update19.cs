/*
 * Moves the schema to version 19 by renaming insurer rows. Insurance2 row 105 and Insurance rows
 * 1051 to 1057 receive fixed display names, and the version update follows in the same
 * ExecuteNonQuery batch. Errors 577 and 578 mark a failed batch and a logged exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update19
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("update insurance2 set bname='سلامت' where id=105");
                // The seven Insurance IDs run from 1051 to 1057, each being 105 followed by one
                // digit. Each of them gets a name that begins with the name just given to
                // Insurance2 row 105.
                cmdArray.Add("update insurance set bname='سلامت - کارمندی' where id=1051");
                cmdArray.Add("update insurance set bname='سلامت - خویش فرما' where id=1052");
                cmdArray.Add("update insurance set bname='سلامت - سایر اقشار' where id=1053");
                cmdArray.Add("update insurance set bname='سلامت - روستایی' where id=1054");
                cmdArray.Add("update insurance set bname='سلامت - بیماران خاص' where id=1055");
                cmdArray.Add("update insurance set bname='سلامت - بستری شهری' where id=1056");
                cmdArray.Add("update insurance set bname='سلامت - ایرانیان' where id=1057");

                // With no WHERE clause, every tblVersion row becomes 19.
                cmdArray.Add("UPDATE tblVersion SET Version=19");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
