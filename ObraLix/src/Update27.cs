namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update27
    {
        /// <summary>
        /// Adds one service row, code 75015 under group 19 and insurer 104, with zero price and
        /// zero coefficients.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // MaxField's value (maximum sid + 1) is used as it is for the new row's sid. Later steps that
                // call MaxField pick up from whatever this leaves in the table.
                var maxSID = DordeRa.MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");
                cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                        VALUES({maxSID},19,'75015',104,'{"هزینه ست و صافی دیالیز"}',0,0,0,1,1,0,0,0,0)");

                cmdList.Add("UPDATE tblVersion SET Version=27");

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
    }
}
